using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using EvmeVio.Application.Globalization;
using Xunit;

namespace EvmeVio.Tests.DesktopCore
{
    // A dictionary file (*.dic.xml) is read as GlobalizationManager reads it: through DictionaryParser,
    // validated against the Dictionary.xsd embedded in EvmeVio.Application.
    public class DictionaryFileTests
    {
        [Fact]
        public void DictionaryWrittenWithoutLineBreaksKeepsEveryEntryUnderItsGroup()
        {
            var file = Path.GetTempFileName();
            try
            {
                // The whole file is on one line. Entry c follows the group's closing tag and must
                // land under the dictionary, not under g.
                File.WriteAllText(file, "<dictionary xmlns=\"http://www.evmevio.example/software/globalization/dictionary\" name=\"d\">" +
                    "<group name=\"g\"><string id=\"a\">A</string><string id=\"b\">B</string></group><string id=\"c\">C</string></dictionary>");
                // ReadDictionaryFile is static and non-public, so it is found by name through
                // reflection; renaming it breaks this test at run time, not at compile time.
                var read = typeof(GlobalizationManager).Assembly.GetType("EvmeVio.Application.Globalization.DictionaryParser")
                    .GetMethod("ReadDictionaryFile", BindingFlags.Static | BindingFlags.NonPublic);

                var entries = (Dictionary<string, string>)read.Invoke(null, new object[] { file, Encoding.UTF8 });

                // Keys join dictionary, group and id with dots. The SortedSet makes the check
                // independent of the dictionary's enumeration order.
                Assert.Equal(new[] { "d.c=C", "d.g.a=A", "d.g.b=B" }, new SortedSet<string>(entries.Keys.Select(k => k + "=" + entries[k])));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
