namespace GooglePlayGames.BasicApi
{

  /// <summary>
  /// Sources for our popups (Toast for Android, Popup for iOS).
  /// Android's ENUM of PopupLocations is found here:
  /// https://android.googlesource.com/platform/frameworks/base/+/android-4.1.1_r1/core/java/android/view/Gravity.java
  /// iOS, at this point, maps everything to PopupLocation.BottomLeft, as all
  /// notifications come in through the bottom left.
  /// </summary>
  public enum Gravity
  {
    /// <summary>
    /// TOP and BOTTOM share bit 16, so vertical and horizontal values can be combined, e.g. TOP |
    /// CENTER_HORIZONTAL = 49.
    /// </summary>
    CENTER_HORIZONTAL = 1,
    LEFT = 3,
    RIGHT = 5,
    TOP = 48,
    BOTTOM = 80,
  }
}
