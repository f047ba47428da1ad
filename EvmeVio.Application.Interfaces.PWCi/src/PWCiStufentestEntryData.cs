/*
 * One measurement row of a stufentest; without XmlElement attributes, each field is serialized
 * under its own name.
 */
using System;
using System.Xml.Serialization;

namespace EvmeVio.Application.Interfaces.PWCi
{
  [XmlRoot("EntryData")]
  public class PWCiStufentestEntryData
  {
    public Int32 Number;
    public Int32 Time;
    public Double Power;
    public Int32 Puls;
    public Double Laktat;
    public String Blutdruck;
    public Int32 BorgValue;
    public Int32 BorgType;
    public Double VO2;
    public Double VCO2;
  }
}
