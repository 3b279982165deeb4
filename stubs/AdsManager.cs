// Stand-in for the ad services: each call prints the ad it would show or hide. No network.
using System;

public class AdsManager
{
	public static AdsManager Instance = new AdsManager();

	static void Ad(string what) { Console.WriteLine("Ad: " + what); }

	public void nativeaddLarge() { Ad("show large native ad"); }
	public void nativeaddsmall() { Ad("show small native ad"); }
	public void nativeaddLargeTwo() { Ad("show second large native ad"); }
	public void nativeaddsmalltwo() { Ad("show second small native ad"); }
	public void Nativealargedestroy() { Ad("hide large native ad"); }
	public void NativealargedestroyTwo() { Ad("hide second large native ad"); }
	public void NativeaSmalldestroy() { Ad("hide small native ad"); }
	public void NativeaSmalldestroytwo() { Ad("hide second small native ad"); }
	public void ShowInterstitial() { Ad("show interstitial"); }
	public void ShowStartApp() { Ad("show StartApp ad"); }
	public void Failed_Complete_Pause() { Ad("show fail, complete or pause ad"); }
}
