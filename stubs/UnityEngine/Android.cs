// Stand-in for an Android device behind AndroidJavaClass / AndroidJavaObject: an intent keeps its
// action, type and extras, createChooser wraps it, and startActivity prints what would be shared.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		protected readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public AndroidJavaObject(string className, params object[] args) { }

		/// <summary>Intent setters: setAction, setType, putExtra(key, value); each returns the intent.</summary>
		public T Call<T>(string methodName, params object[] args)
		{
			if (methodName == "putExtra") { values[(string)args[0]] = args[1]; }
			else { values[methodName] = args[0]; }
			return (T)(object)this;
		}

		/// <summary>startActivity(chooser) on the current activity.</summary>
		public void Call(string methodName, params object[] args)
		{
			AndroidJavaObject chooser = (AndroidJavaObject)args[0];
			Dictionary<string, object> intent = ((AndroidJavaObject)chooser.values["android.intent.extra.INTENT"]).values;
			Console.WriteLine(methodName + " '" + chooser.values["android.intent.extra.TITLE"] + "': action " + intent["setAction"] + ", type " + intent["setType"]
				+ ", subject " + intent["android.intent.extra.SUBJECT"] + ", text " + intent["android.intent.extra.TEXT"]);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		static readonly Dictionary<string, object> statics = new Dictionary<string, object>
		{
			{ "ACTION_SEND", "android.intent.action.SEND" },
			{ "EXTRA_SUBJECT", "android.intent.extra.SUBJECT" },
			{ "EXTRA_TEXT", "android.intent.extra.TEXT" },
			{ "currentActivity", new AndroidJavaObject("android.app.Activity") },
		};

		public AndroidJavaClass(string className) : base(className) { }

		public T GetStatic<T>(string fieldName)
		{
			return (T)statics[fieldName];
		}

		/// <summary>createChooser(intent, title) wraps the intent.</summary>
		public T CallStatic<T>(string methodName, params object[] args)
		{
			AndroidJavaObject chooser = new AndroidJavaObject("android.content.Intent");
			chooser.Call<AndroidJavaObject>("putExtra", "android.intent.extra.INTENT", args[0]);
			chooser.Call<AndroidJavaObject>("putExtra", "android.intent.extra.TITLE", args[1]);
			return (T)(object)chooser;
		}
	}
}
