/*
 * Holds eight achievement ids as public string constants; being const, each value is compiled
 * directly into any code that reads it.
 */
using UnityEngine;

public class AchievementNames
{
	public const string MirrorBuster = "mirrorbuster";
	public const string TreasureHunter = "treasurehunter";
	public const string DiamondDigger = "diamonddigger";
	public const string ConnectFacebook = "connectfacebook";
	public const string ConnectTwitter = "connecttwitter";
	public const string SendBrag = "sendbrag";
	public const string SendLife = "sendlife";
	public const string Stars = "stars";
}
