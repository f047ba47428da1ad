using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using Norletia.Workout;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Interfaces;
using EvmeVio.Application.Workout.Exercises.Aerolution;
using EvmeVio.GUI.Tools;

namespace EvmeVio.Application.Workout.Exercises
{
  public interface IXmlConvertable
  {
    /// <summary>
    /// The images dictionary is filled with images referenced by the XML, keyed by name.
    /// </summary>
    string ToXml(Dictionary<string, Image> images);

    void FromXml(string xml); 

    Type GetDataType();

  } 
}
