/*
 * Lazily created singleton that caches sound, level, unlock level and score from PlayerPrefs.
 * Construction loads all four values, and every setter writes all four back at once.
 */
using UnityEngine;

public class Preferences : MonoBehaviour {
	private static Preferences _instance;
	private int _score;
	private int _sound = 1;
	private int _Level = 1;
	/// <summary>
	/// Load overwrites these initial values; PlayerPrefs.GetInt returns 0 for a missing key, so a
	/// fresh install reads 0 for each.
	/// </summary>
	private int _LevelUnlock = 1;
	
	private Preferences ()
	{
		Load();
	}
	
	public static Preferences Instance
	{
		
		get
		{
			if(_instance == null) {
				_instance = new Preferences();
			}
			return _instance;
		}
	}
	
	
	
	private void Load()
	{
		_sound = PlayerPrefs.GetInt("_sound");
		_Level = PlayerPrefs.GetInt("_Level");
		_LevelUnlock = PlayerPrefs.GetInt("_LevelUnlock");
		_score = PlayerPrefs.GetInt("_score");
	}
	
	
	private void Save()
	{
		// Values are only set here; flushing them to disk is left to Unity except in Reset.
		PlayerPrefs.SetInt("_sound", _sound);
		PlayerPrefs.SetInt("_Level", _Level);
		PlayerPrefs.SetInt("_LevelUnlock", _LevelUnlock);
		PlayerPrefs.SetInt("_score", _score);
	}
	
	public void Reset()
	{
		// DeleteAll clears every PlayerPrefs key, including ChNo and the gun keys used elsewhere,
		// and the reload then reads zeros.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.Save();
		Load();
	}
	
	public int Sound {
		get {
			return _sound;
		}
		
		set {
			_sound = value;
			Save();
		}
	}
	
	public int Level {
		get {
			return _Level;
		}
		
		set {
			_Level = value;
			Save();
		}
	}

	public int UnlockLevel {
		get {
			return _LevelUnlock;
		}
		
		set {
			_LevelUnlock = value;
			Save();
		}
	}

	public int Score {
		get {
			return _score;
		}
		
		set {
			_score = value;
			Save();
		}
	}
}
