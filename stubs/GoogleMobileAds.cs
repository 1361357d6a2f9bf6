// Stand-in for the Google Mobile Ads plugin: the scripts name its namespace but call nothing in it.
namespace GoogleMobileAds.Api { }
