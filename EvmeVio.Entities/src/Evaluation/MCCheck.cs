/*
 * Holds one check's header: a date, an int CheckType, a title, template and group references, and
 * state flags. Lock is an int here, while MCGroup.Lock is a bool. ModuleActivationString keeps its
 * value as one string.
 */
using EvmeVio.BL.Entities;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace EvmeVio.Entities.Evaluation
{
    public class MCCheck : MCEntity
    {
        public virtual DateTime CheckDate {get;set;}
        public virtual int CheckType {get;set;}
        public virtual string GroupId {get;set;}
        public virtual bool IsEmpty {get;set;}
        public virtual bool IsFinished {get;set;}
        public virtual bool IsGroupCheck {get;set;}
        public virtual int Lock {get;set;}
        public virtual string ModuleActivationString {get;set;}
        public virtual string TemplateID {get;set;}
        public virtual string Title {get;set;}
    }
}
