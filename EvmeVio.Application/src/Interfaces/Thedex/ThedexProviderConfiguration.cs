using System;
using System.Xml.Serialization;

namespace EvmeVio.Application.Interfaces.Thedex
{
    //! \brief class for the Thedex provider configuration
    public class ThedexProviderConfiguration:ICloneable
    {
        //! \brief member for the Id of the Thedex provider
        [XmlAttribute("id")]
        public string Id = "";

        //! \brief member for activation of receiving of Thedex messages
        [XmlAttribute("receive")]
        public bool Receive = true;

        //! \brief member for activation of sending of Thedex messages
        [XmlAttribute("send")]
        public bool Send = true;

        //! \brief member for the verification method of the Thedex provider
        [XmlAttribute("verification")]
        public string Verification = "";

        //! \brief method for cloning a Thedex provider
        public object Clone()
        {
            // A memberwise copy, where all fields are strings or bools, so the copy shares no
            // mutable state.
            return new ThedexProviderConfiguration {Id = Id, Send = Send, Receive = Receive, Verification = Verification};
        }
    }
}
