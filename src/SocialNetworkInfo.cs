/// <summary>
/// Holds a network's page link and app package; after PackageIsInstalled, Url gives the app's link
/// instead and the first link is not kept.
/// </summary>
public class SocialNetworkInfo
{
	public string Url { get; private set; }
	public string PackageId { get; private set; }
	public string PackageName { get; private set; }

	private string packageUrl;

	public SocialNetworkInfo (string url, string packageId, string packageName, string packageUrl) {
		Url = url;
		PackageId = packageId;
		PackageName = packageName;
		this.packageUrl = packageUrl;
	}

	// With the app installed, the page opens in it.
	public void PackageIsInstalled () {
		Url = packageUrl;
	}
}
