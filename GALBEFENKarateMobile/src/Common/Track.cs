/*
 * Reports handled exceptions to App Center Crashes, optionally attaching an object's properties as
 * string key/value pairs. If building those pairs fails, that failure is reported on its own and
 * the original exception is still sent without properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

namespace GALBEFEN.Karate.Mobile.Common
{
    public static class Track
    {
        public static void HandledException(Exception ex)
        {
            Crashes.TrackError(ex);
        }

        public static void HandledException(Exception ex, object properties)
        {
            if (properties == null)
            {
                Crashes.TrackError(ex);
            }
            else
            {
                try
                {
                    // Only properties declared directly on the object's runtime type become keys,
                    // and null values become empty strings. For example, new { Bout = 3, Name =
                    // (string)null } gives {"Bout":"3","Name":""}. A throwing getter lands in the
                    // catch below.
                    var dict = properties.GetType().GetTypeInfo().DeclaredProperties.ToDictionary(k => k.Name, v => v.GetValue(properties)?.ToString() ?? "");

                    Crashes.TrackError(ex, dict);
                }
                catch (Exception dicEx)
                {
                    // The dictionary failure is logged first, tagged so it can be told apart, then
                    // the original exception is sent bare so it is not lost.
                    Crashes.TrackError(dicEx, new Dictionary<string, string> { { "Track Error", "Tracker" } });
                    Crashes.TrackError(ex);
                }


            }
        }
    }
}
