using UnityEngine;

namespace ChartboostSDK
{
  /// <summary>
  /// Represents the level used to report an event to Chartboost.
  /// </summary>
  public enum CBLevelType
  {
    /// <summary>
    /// The player has reached the highest level ever.
    /// </summary>
    HIGHEST_LEVEL_REACHED = 1,

    /// <summary>
    /// The player has reached the end of an area.
    /// </summary>
    CURRENT_AREA = 2,

    /// <summary>
    /// The player has leveled-up their character.
    /// </summary>
    CHARACTER_LEVEL = 3,

    /// <summary>
    /// The player has reached a level using a sequential method not otherwise covered.
    /// </summary>
    OTHER_SEQUENTIAL = 4,

    /// <summary>
    /// The player has reached a level using a non-sequential method.
    /// </summary>
    OTHER_NONSEQUENTIAL = 5
  }

  /// <summary>
  /// Possible values for how your app handles the status bar.
  /// </summary>
  public enum CBStatusBarBehavior
  {
    Ignore = 0,          // Do not modify the status bar.
    RespectButtons = 1,  // Show/hide the status bar with the back button.
    Respect = 2          // Always show/hide the status bar.
  }

  /// <summary>
  /// Error codes related to activities performed through the Chartboost library.
  /// </summary>
  public enum CBImpressionError
  {
    Internal = 0,
    InternetUnavailable = 1,
    TooManyConnections = 2,
    WrongOrientation = 3,
    FirstSessionInterstitialsDisabled = 4,
    NetworkFailure = 5,
    NoAdFound = 6,
    ImpressionAlreadyVisible = 8,
    NoHostActivity = 9,
    UserCancellation = 10,
    InvalidLocation = 11,

    // video ad errors
    VideoUnAvailable = 12,
    VideoIdMissing = 13,
    ErrorPlayingVideo = 14,

    // common error
    InvalidResponse = 15,

    // asset download failed
    AssetsDownloadFailure = 16,

    // method not called on UI thread
    ErrorCreatingView = 17,
    ErrorDisplayingView = 18
  }
}
