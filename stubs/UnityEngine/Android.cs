// Stand-in for the Unity engine's Java bridge (AndroidJavaObject, AndroidJavaClass), written for
// this project. There is no Java side: every Call goes to AndroidDevice.OnCall and answers nothing;
// the user plays the device's callbacks back by hand.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        internal AndroidJavaObject() { }

        public void Call(string methodName, params object[] args) { AndroidDevice.Record(methodName, args); }

        /// <summary>Only UnityPlayer.currentActivity has a value (the activity object); anything else is default.</summary>
        public FieldType GetStatic<FieldType>(string fieldName)
        {
            if (fieldName == "currentActivity" && typeof(FieldType) == typeof(AndroidJavaObject))
                return (FieldType)(object)AndroidDevice.Activity;
            return default(FieldType);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }
    }

    /// <summary>Stand-in only: the device side of the bridge.</summary>
    public static class AndroidDevice
    {
        internal static readonly AndroidJavaObject Activity = new AndroidJavaObject();

        /// <summary>Raised for each call, with the method name and the arguments.</summary>
        public static event Action<string, object[]> OnCall;

        internal static void Record(string method, object[] args)
        {
            args = args ?? new object[0];
            Action<string, object[]> h = OnCall;
            if (h != null) h(method, args);
        }
    }
}
