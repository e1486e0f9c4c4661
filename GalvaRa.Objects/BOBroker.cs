/*
 * Reads the embedded resource "GalvaRa.Objects.ClassDefs.xml" from this assembly and returns its
 * whole text, disposing the reader when done.
 */
using System.Reflection;
using System.IO;
using Habanero.Base;

namespace GalvaRa.Objects {
    public static class BOBroker {
        public static string GetClassDefsXml() {
            using (System.IO.StreamReader sr = new System.IO.StreamReader(
                typeof(BOBroker).Assembly.GetManifestResourceStream(
                "GalvaRa.Objects.ClassDefs.xml")))
                return sr.ReadToEnd();
        }
    }

     

}
