using System;
using System.IO;
using Xunit;

public class InstallationTests
{
    // Lays out an installation root as the programs read it: <root>/myr/myr.exe beside myr.xml.
    internal static string MakeRoot(Func<string, string> changeXml = null)
    {
        string root = Path.Combine(Path.GetTempPath(), "inst-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(root, "myr"));
        string xml = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "myr.xml"));
        File.WriteAllText(Path.Combine(root, "myr", "myr.xml"), changeXml == null ? xml : changeXml(xml));
        return Path.Combine(root, "myr", "myr.exe");
    }

    [Fact]
    public void ShippedResourceFileValidatesAndServesResources()
    {
        belrara.Installation inst = new belrara.Installation(MakeRoot(), true);

        Assert.Equal("myr", inst.CurrentProduct);
        Assert.True(inst.IsResourcesValid());
        Assert.Equal(22, inst.CurrentORProduct.Code);
        Assert.Equal("fallback", inst.Resource("App/Resources/NoSuchText", "fallback"));
        Assert.False(inst.IsInvalidXml);
    }

    [Fact]
    public void TamperedSignedSectionIsRefused()
    {
        string exe = MakeRoot(xml => xml.Replace("<value>22</value>", "<value>23</value>"));

        Exception e = Assert.ThrowsAny<Exception>(() => new belrara.Installation(exe, true));
        Assert.StartsWith("Configuration file is broken", e.Message);
    }
}
