/*
 * Callback types for a closed full-screen exit, a purchased package's SKU, and Unity Ads.
 */
using UnityEngine;

public delegate void OnFullSCreenExitClosedListener();

public delegate void OnPurcasePackageSuccess(string skuId);

public delegate void OnUnityAdsCallBackListener();
