/*
 * Base for custom print definitions. Subclasses supply a file name, an XML node builder and their
 * own configuration. The shared method turns that file name into an XSLT include element, but only
 * when a matching stylesheet exists under the print template's module path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;

namespace EvmeVio.Application.Printing {
	public abstract class AbstractPrintDefinition : ICustomPrintDefinition {

		protected abstract string GetFilename();

		public abstract XmlNode CreatePrintNode(XmlDocument doc, string customerId, Dictionary<string, Image> images );

		public string GetPrintLayoutData() {
			string moduleBasePath = EvmeVioApplication.Instance.Printing.GetPrintTemplate().ModuleBasePath;
			// Builds "<module path>/<name>.xslt" and returns null when that file does not exist.
			var filename = moduleBasePath + Path.DirectorySeparatorChar + GetFilename() + ".xslt";
			filename = ApplicationHelperTools.ProcessPath( filename );
			if( File.Exists( filename ) )
				return "<xsl:include href=\"file://" + filename.Replace( Path.DirectorySeparatorChar, '/' ) + "\" />";
			return null;
		}

		public abstract void Initialize( XmlNode config );
	}
}
