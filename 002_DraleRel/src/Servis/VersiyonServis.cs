using System.Reflection;

namespace DraleRel.Servis
{
    /// <summary>
    /// The program's version, as the update check compares it ("1.0.0") and as titles show it.
    /// </summary>
    public static class VersiyonServis
    {
        public static string UygulamaVersiyonu()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
        }

        public static string SurumEtiketi()
        {
            return "v" + UygulamaVersiyonu();
        }
    }
}
