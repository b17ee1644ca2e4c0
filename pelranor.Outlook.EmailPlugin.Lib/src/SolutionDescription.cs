using System;

namespace pelranor.Outlook.EmailPlugin.Lib
{
  /// <summary>
  /// Represents an pelranor Solution
  /// </summary>
  public class SolutionDescription
  {
    #region Fields

    private string _name;

    #endregion // Fields


    #region Properties

    /// <summary>
    /// The nice user readable name for this Solution
    /// </summary>
    public string Name
    {
      // A null or empty name yields Url, so a nameless solution is still shown by its address.
      get
      {
        // Both null and empty count as unset. A name of " " is returned as is.
        if (!String.IsNullOrEmpty(_name))
          return _name;
        else
          return Url;
      }
      set
      {
        _name = value;
      }
    }

    /// <summary>
    /// The url to the Solution's underlying EmailService
    /// </summary>
    public string Url { get; set; }

    /// <summary>
    /// The key to access this Solution
    /// </summary>
    public string Key { get; set; }

    #endregion // Properties


    #region System.Object overrides

    /// <summary>
    /// Lists and combo boxes display the same fallback that Name returns.
    /// </summary>
    public override string ToString()
    {
      return this.Name;
    }

    #endregion // System.Object overrides
  }
}
