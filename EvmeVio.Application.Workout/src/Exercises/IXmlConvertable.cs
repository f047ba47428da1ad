/*
 * Contract for objects that write themselves to an XML string, given a string-keyed image
 * dictionary, read themselves back from XML, and report a data type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Interfaces;

namespace EvmeVio.Application.Workout.Exercises
{
  public interface IXmlConvertable
  {
    string ToXml(Dictionary<string, Image> images);

    void FromXml(string xml); 

    Type GetDataType();

  } 
}
