/*
 * Holds the proxy server, port and credentials; PropertyPage creates a new one on each apply.
 */
namespace pelranor.Outlook.EmailPlugin.Lib
{
  public class ProxySettings
  {
    public string Server { get; set; }

    public int Port { get; set; }

    public string User { get; set; }

    public string Password { get; set; }

    public bool UseWindowsCredentials { get; set; }
  }
}
