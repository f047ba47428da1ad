/*
 * Supplies XSLT with image references and keeps the images those references name. The constructor
 * adds the user logo to a caller-supplied dictionary, creates a temp folder under the common user
 * path, and registers two command processors with the application's HTTP service. The internal
 * processor is built on that same dictionary, so images added later through AddImage are visible
 * to it as well. Dispose unregisters both processors. Call it once the transformation is finished
 * so they are not left registered.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace EvmeVio.Application.Printing
{
    public class XslImageExtension : IDisposable
    {
        private readonly DefaultImageCommandProcessor _defaultImageProcessor;
        private readonly Dictionary<string, Image> _images;
        private readonly InternalImageCommandProcessor _internalImageProcessor;

        private readonly string _path;

        /// <summary>
        /// Dictionary.Add throws if the passed dictionary already has a "Userlogo" key, so callers
        /// must hand in a dictionary without one.
        /// </summary>
        public XslImageExtension(Dictionary<string, Image> images)
        {
            _images = images;
            _images.Add("Userlogo", EvmeVioApplication.Instance.UserManager.GetUserlogo());

            _path = ApplicationHelperTools.ProcessPath("$COMMON_USER_PATH" + Path.DirectorySeparatorChar + "temp");
            if (!Directory.Exists(_path))
            {
                Directory.CreateDirectory(_path);
            }

            _internalImageProcessor = new InternalImageCommandProcessor(images);
            _defaultImageProcessor = new DefaultImageCommandProcessor();
            EvmeVioApplication.Instance.HttpService.AddCommandProcessor(_internalImageProcessor);
            EvmeVioApplication.Instance.HttpService.AddCommandProcessor(_defaultImageProcessor);
        }

        internal void AddImage(string id, Image img)
        {
            // Dictionary.Add throws when the id is already present; callers that may repeat an id
            // check ContainsImage first.
            _images.Add(id, img);
        }

        /// <summary>
        /// Returns an empty string for a null, empty or unknown id. A known id such as "x.report"
        /// yields url('internalImage:x.report').
        /// </summary>
        public string GetImageById(string id)
        {
            if (id == null) return "";
            if (id == "") return "";
            string result = "";
            if (_images.ContainsKey(id))
            {
                result = "url('internalImage:" + id + "')";
            }
            return result;
        }

        public string GetDefaultImage(string name)
        {
            return "url('defaultImage:" + name + "')";
        }

        public string GetLocalizedDefaultImage(string name)
        {
            return "url('localizedDefaultImage:" + name + "')";
        }

        public bool ContainsImage(string id)
        {
            return _images.ContainsKey(id);
        }

        public void Dispose()
        {
            EvmeVioApplication.Instance.HttpService.RemoveCommandProcessor(_internalImageProcessor);
            EvmeVioApplication.Instance.HttpService.RemoveCommandProcessor(_defaultImageProcessor);
        }
    }
}
