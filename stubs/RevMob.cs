// Stand-in for the RevMob ad service: no ad is fetched or shown, it only says what would be.
using System;
using System.Collections.Generic;

public class RevMob
{
	public enum Position { TOP, BOTTOM }

	public string appId;
	public bool fullscreenShown;

	public static RevMob Start (Dictionary<string, string> appIds, string gameObjectName)
	{
		return new RevMob { appId = appIds["Android"] };
	}

	public void ShowFullscreen ()
	{
		fullscreenShown = true;
		Console.WriteLine ("RevMob " + appId + ": fullscreen ad");
	}

	public RevMobBanner CreateBanner (Position position, int x, int y, int width, int height)
	{
		return new RevMobBanner { position = position, x = x, y = y, width = width, height = height };
	}
}

public class RevMobBanner
{
	public RevMob.Position position;
	public int x, y, width, height;
	public bool shown;

	public void Show ()
	{
		shown = true;
		Console.WriteLine ("RevMob banner at " + position + " " + x + "," + y + " " + width + "x" + height);
	}
}
