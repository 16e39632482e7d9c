// callback (message) only
public delegate void vp_GlobalCallback();
// callback with return type
public delegate R vp_GlobalCallbackReturn<R>();
// callback with return type (1 argument)
public delegate R vp_GlobalCallbackReturn<T,R>(T arg1);
// callback with return type (2 arguments)
public delegate R vp_GlobalCallbackReturn<T,U,R>(T arg1, U arg2);
// callback with return type (3 arguments)
public delegate R vp_GlobalCallbackReturn<T,U,V,R>(T arg1, U arg2, V arg3);

// callback (message) with type (1 argument)
public delegate void vp_GlobalCallback<T>(T arg1);
// callback (message) with type (2 arguments)
public delegate void vp_GlobalCallback<T,U>(T arg1, U arg2);
// callback (message) with type (3 arguments)
public delegate void vp_GlobalCallback<T,U,V>(T arg1, U arg2, V arg3);

/// <summary>
/// Whether sending a global event must find at least one listener.
/// </summary>
public enum vp_GlobalEventMode
{
	DONT_REQUIRE_LISTENER,
	REQUIRE_LISTENER		
}


namespace AnimationOrTween
{
	/// <summary>
	/// Direction that the animation should play
	/// </summary>

	public enum Direction { Reverse = -1, Toggle = 0, Forward = 1, }

	/// <summary>
	/// whether to disable after a tween is completely finished playing
	/// </summary>

	public enum DisableCondition { DisableAfterReverse = -1, DoNotDisable = 0, DisableAfterForward = 1 }

	/// <summary>
	/// whether something should be enabled or not
	/// </summary>

	public enum EnableCondition { DoNothing = 0, EnableThenPlay = 1, }

	/// <summary>
	/// When a UIEventTrigger should fire
	/// </summary>

	public enum Trigger
	{
		OnClick,
		OnHover,
		OnPress,
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}
}
namespace ChartboostSDK
{
  /// <summary>
  /// Values from 8 up are set explicitly, so 7 is unused. Keep these numbers when adding members.
  /// </summary>
  public enum CBImpressionError
  {
    Internal,
    InternetUnavailable,
    TooManyConnections,
    WrongOrientation,
    FirstSessionInterstitialsDisabled,
    NetworkFailure,
    NoAdFound,
    ImpressionAlreadyVisible = 8,
    NoHostActivity = 9,
    UserCancellation = 10
  }
}
namespace GoogleMobileAds.Api
{
  /// <summary>
  /// Ad position representation.
  /// </summary>
  public enum AdPosition
  {
    Top,
    Bottom,
    TopLeft,
    TopRight,
    BottomLeft,
    BottomRight
  }
}
namespace GoogleMobileAds.Api
{
  /// <summary>
  /// Family Info representation.
  /// </summary>
  public enum Gender
  {
    Unknown,
    Male,
    Female
  }
}



namespace GoogleMobileAds.Common
{
  using GoogleMobileAds.Api;

  /// <summary>
  /// Listener for stand alone ads.
  /// </summary>
  internal interface IAdListener
  {
    void FireAdLoaded();

    void FireAdFailedToLoad(string message);

    void FireAdOpened();

    void FireAdClosing();

    void FireAdClosed();

    void FireAdLeftApplication();
  }

  /// <summary>
  /// Banner client interface creates the javascript for implementing a banner ad.
  /// </summary>
  internal interface IGoogleMobileAdsBannerClient
  {
    /// <summary>
    /// Creates the banner view.
    /// </summary>
    /// <param name="adUnitId">The Ad Unit ID.</param>
    /// <param name="adSize">The size of the banner.</param>
    /// <param name="position">The position of the banner</param>
    void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

    /// <summary>
    /// Loads the ad.
    /// </summary>
    /// <param name="request">The loading call to get an ad.</param>
    void LoadAd(AdRequest request);

    /// <summary>
    /// Shows the banner view.
    /// </summary>
    void ShowBannerView();

    /// <summary>
    /// Hides the banner view.
    /// </summary>
    void HideBannerView();

    /// <summary>
    /// Destroys the banner view.
    /// </summary>
    void DestroyBannerView();
  }

  /// <summary>
  /// Interstitial client interface that creates the javascript for implementing an
  /// interstitial ad.
  /// </summary>
  internal interface IGoogleMobileAdsInterstitialClient
  {
    /// <summary>
    /// Creates the interstitial ad.
    /// </summary>
    /// <param name="adUnitId">The Ad Unit ID.</param>
    void CreateInterstitialAd(string adUnitId);

    /// <summary>
    /// Gets the ad from the server.
    /// </summary>
    /// <param name="request">The loading call to get an ad.</param>
    void LoadAd(AdRequest request);

    /// <summary>
    /// Determines whether the interstitial has finished loading.
    /// </summary>
    /// <returns><c>true</c> if this instance is loaded; otherwise, <c>false</c>.</returns>
    bool IsLoaded();

    /// <summary>
    /// Shows the interstitial ad.  The ad will completely cover the application.
    /// </summary>
    void ShowInterstitial();

    /// <summary>
    /// Destrois the interstitial ad.  This ad will be nolonger valid.
    /// </summary>
    void DestroyInterstitial();
  }
}
