/*
 * Describes a question kind by display name, image and implementing type.
 */
using System;
using System.Drawing;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions {
    public interface IQuestionType {
        string DisplayName { get; }
        Type QuestionType { get; }
        Image DisplayImage { get; }  
    }
}
