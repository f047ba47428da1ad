/*
 * Resolves a configured scale ID to a new scale-type object, using the InBodyTypes list of the
 * current config.
 */
using EvmeVio.Application.Interfaces.InBody.ScaleTypes;
using System;

namespace EvmeVio.Application.Interfaces.InBody
{
    class InBodyFactory
    {
        InBodyConfig _config;
        InBodyUserConfig _userConfig;

        internal InBodyFactory(InBodyConfig config, InBodyUserConfig userConfig)
        {
            _config = config;
            _userConfig = userConfig;
        }

        internal IInbodyScaleType ScaleAdaptor(string inbodyScaleId)
        {
            // Searches in order, so the first entry with a matching TypeId wins and later
            // duplicates are ignored; when no entry matches, the method returns null.
            foreach( var inbodyScale in _config.InBodyTypes)
            {
                if(inbodyScale.TypeId == inbodyScaleId)
                {
                    return (IInbodyScaleType)Type.GetType(inbodyScale.TypeDescriptor).TryCreateInstance();
                }
            }

            return null;
        }
        
        /// <summary>
        /// Replaces both configs, so later ScaleAdaptor calls search the new type list.
        /// </summary>
        internal void Configure(InBodyConfig config, InBodyUserConfig userConfig)
        {
            _config = config;
            _userConfig = userConfig;
        }
    }
}
