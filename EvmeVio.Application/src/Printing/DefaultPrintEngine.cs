/*
 * A print engine bound to one customer, group, check and previous check, which renders XML into
 * output bytes through XSLT. Each of the three render methods compiles a stylesheet and hands it,
 * with the XML and images, to the inherited DoRenderProcess. RenderCheck builds the layout through
 * the print manager from a template, modules and custom definitions. RenderCustom reads a
 * stylesheet file, and RenderSummary uses the configured summary template. The AddXslExtensions
 * override exposes customer, check and report objects to stylesheets under "evmevio:" namespaces,
 * with the check history loaded for the given session.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;

namespace EvmeVio.Application.Printing {
  public class DefaultPrintEngine : PrintEngine {
    private readonly Check    _check;
    private readonly Customer _customer;
    private readonly Group    _group;
    private readonly Check    _lastCheck;

    public DefaultPrintEngine( Customer currentCustomer, Group currentGroup, Check check, Check lastCheck ) {
      _customer  = currentCustomer;
      _group     = currentGroup;
      _check     = check;
      _lastCheck = lastCheck;
    }

    protected override void AddXslExtensions( XsltArgumentList arguments, XslImageExtension imageExtension, int session ) {
      arguments.AddExtensionObject( "evmevio:customer", new XslCustomerExtension( _customer, _group ) );
      arguments.AddExtensionObject( "evmevio:check", new XslCheckExtension( _check, _lastCheck, GetCheckHistory( session ) ) );
      arguments.AddExtensionObject( "evmevio:report", new XslReportExtension( session, _customer, _check, imageExtension ) );
    }

    private Check[] GetCheckHistory( int session ) {
      // The second OrderBy re-sorts the whole sequence, so checks end up ordered by
      // Internal.Created. Because LINQ's OrderBy is a stable sort, CheckDate only decides the
      // order between checks with equal creation times.
      return new List<Check>( Check.GetChecksForCustomer( session, _customer ) ).OrderBy( check => check.CheckDate )
                                                                                .OrderBy( check => check.Internal.Created ).ToArray();
    }

    public byte[] RenderCheck( string template, string xml, Dictionary<string, Image> images, IModule[] modules, Dictionary<string, ICustomPrintDefinition> customeDefinitions ) {
      var xslt = new XslCompiledTransform();

      // Definitions are passed to the layout builder in the order the dictionary enumerates its
      // values.
      var printDefinitions = new List<ICustomPrintDefinition>( customeDefinitions.Values );

      using ( var xslReader = new StringReader( ( ( PrintManager )EvmeVioApplication.Instance.Printing ).CreatePrintLayout( template, modules, printDefinitions.ToArray() ) ) ) {
        string fixedXsl = ApplicationHelperTools.ProcessURLPath(xslReader.ReadToEnd());
        xslt.Load( new XmlTextReader( new StringReader( fixedXsl ) ) );
      }

      return DoRenderProcess( xml, images, xslt );
    }

    public byte[] RenderCustom( string xml, Dictionary<string, Image> images, string templateFile ) {
      var xslt = new XslCompiledTransform();
      // The StreamReader still detects a byte-order mark by default, so a template saved with a
      // UTF-8 BOM is read correctly and the BOM is not kept in the text.
      var enc = new UTF8Encoding(false); //non BOM !
      using ( var stream = new FileStream( templateFile, FileMode.Open, FileAccess.Read ) )
      using ( var sr = new StreamReader(stream, enc ) ) {
        var fixedXsl = ( ApplicationHelperTools.ProcessURLPath(sr.ReadToEnd()) );
        xslt.Load( new XmlTextReader( new StringReader( fixedXsl ) ) );
      }

      return DoRenderProcess( xml, images, xslt );
    }

    public byte[] RenderSummary( string xml, Dictionary<string, Image> images ) {
      var printingConfig = EvmeVioApplication.Instance.Printing.GetPrintTemplate();
      // The summary template path goes through the same path processing as other configured paths
      // before the file is opened.
      return RenderCustom( xml, images, ApplicationHelperTools.ProcessPath(printingConfig.SummaryTemplate) );
    }
  }
}
