/*
 * Drives the Store through Example.Open and Example.Click, then checks what the stubs recorded:
 * the level loaded, the URL opened, the sku asked of billing, and the buttons' insets, screen
 * rects and alpha.
 */
using UnityEngine;
using Xunit;

// One class, so that the tests, which share the engine's static state, run one at a time.
public class StoreTests
{
	public StoreTests ()
	{
		// xUnit builds a new instance for each test, so this clears what an earlier test recorded,
		// though PlayerPrefs and the scene are not cleared.
		Application.loadedLevel = Application.openedURL = GoogleIAB.askedSku = null;
	}

	[Fact]
	public void OpeningSizesTheButtonsForTheScreenWidthAndTweensThemToTheirPlaces ()
	{
		Example.Open ("640x360");
		GUITexture noads = GameObject.Find ("Noads").guiTexture;
		Assert.Equal (new Rect (0, 0, 128, 64), noads.pixelInset);
		Assert.Equal (new Rect (0, 0, 160, 36), GameObject.Find ("title").guiTexture.pixelInset);
		// With pixelInset x and y at 0, these numbers put the transform at 70.4 / 640 = 0.11 and
		// 93.6 / 360 = 0.26 of the screen.
		Assert.Equal (new Rect (70.4f, 93.6f, 128, 64), noads.GetScreenRect ());
	}

	[Fact]
	public void HomeLoadsTheMenu ()
	{
		Example.Click (Example.Open (), 100, 100);
		Assert.Equal ("Menu", Application.loadedLevel);
	}

	[Fact]
	public void EachBuyButtonAsksBillingForItsOwnProduct ()
	{
		Store store = Example.Open ();
		float[] buttonsX = { 200, 600, 950 };
		for (int i = 0; i < 3; i++) {
			Example.Click (store, buttonsX[i], 250);
			Assert.Equal (IGamesInApps.Instance.allSkus[i], GoogleIAB.askedSku);
		}
	}

	[Fact]
	public void MoreGamesOpensThePublishersMarketSearch ()
	{
		Example.Click (Example.Open (), 1100, 100);
		Assert.Equal ("market://search?q=pub:The Game Company", Application.openedURL);
	}

	[Fact]
	public void AClickOnNoButtonDoesNothing ()
	{
		Example.Click (Example.Open (), 640, 700);
		Assert.Null (Application.loadedLevel);
		Assert.Null (Application.openedURL);
		Assert.Null (GoogleIAB.askedSku);
	}

	[Fact]
	public void WhatWasBoughtFadesOut ()
	{
		Example.Open ("NoAds=true", "LevelsUnlocked=10", "Truck2UnLocked=true", "Truck3UnLocked=true", "Truck4UnLocked=true", "Truck5UnLocked=true");
		foreach (string button in new[] { "Noads", "levels", "trucks" })
			Assert.Equal (0f, GameObject.Find (button).guiTexture.color.a);
		// The prefs from the earlier Open stay, so only Truck5UnLocked changes, and Open builds
		// fresh GameObjects that replace the old ones of the same names.
		Example.Open ("Truck5UnLocked=false");
		Assert.Equal (1f, GameObject.Find ("trucks").guiTexture.color.a);
	}
}
