namespace FolderSecurityViewer.Controls
{
  /// <summary>
  /// No member is zero, so an unset FlyoutDirection field holds neither Left nor Right.
  /// </summary>
  public enum FlyoutDirection
  {
    Left = 1,
    Right = 2,
  }
}

namespace FolderSecurityViewer.Controls
{
  public enum IconButtonSize
  {
    Tiny = 0,
    Small = 1,
    Medium = 2,
    Large = 3,
  }
}

namespace FolderSecurityViewer.Converters
{
  public enum OperatorOption
  {
    Equal = 0,
    NotEqual = 1,
  }
}
