// Stand-in for Xamarin.Essentials (Preferences, FileSystem), written for the CyriRel project.
// Host-facing: FileSystem.AppDataDirectory may be set; it defaults to $CYRIREL_DATA, else
// ~/.local/share/CyriRel. Preferences live in preferences.json there, as text: a value written as
// a number can be read back as a string and the other way round.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        static string _appDataDirectory;

        public static string AppDataDirectory
        {
            get
            {
                var dir = _appDataDirectory ?? Environment.GetEnvironmentVariable("CYRIREL_DATA");
                if (string.IsNullOrEmpty(dir))
                    dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "CyriRel");
                Directory.CreateDirectory(dir);
                return dir;
            }
            // Unlike Xamarin.Essentials, where AppDataDirectory is read-only and set by the
            // platform, this stub lets the host assign it, and assigning null brings back the
            // CYRIREL_DATA or home-folder default.
            set => _appDataDirectory = value;
        }
    }

    public static class Preferences
    {
        static readonly object Gate = new object();

        public static string Get(string key, string defaultValue) => Read(key) ?? defaultValue;
        public static int Get(string key, int defaultValue) => int.TryParse(Read(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out var v) ? v : defaultValue;
        public static long Get(string key, long defaultValue) => long.TryParse(Read(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out var v) ? v : defaultValue;
        public static double Get(string key, double defaultValue) => double.TryParse(Read(key), NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : defaultValue;
        public static float Get(string key, float defaultValue) => float.TryParse(Read(key), NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : defaultValue;
        public static bool Get(string key, bool defaultValue) => bool.TryParse(Read(key), out var v) ? v : defaultValue;
        public static DateTime Get(string key, DateTime defaultValue) =>
            DateTime.TryParse(Read(key), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var v) ? v : defaultValue;

        public static void Set(string key, string value) => Write(key, value);
        public static void Set(string key, int value) => Write(key, value.ToString(CultureInfo.InvariantCulture));
        public static void Set(string key, long value) => Write(key, value.ToString(CultureInfo.InvariantCulture));
        public static void Set(string key, double value) => Write(key, value.ToString("R", CultureInfo.InvariantCulture));
        public static void Set(string key, float value) => Write(key, value.ToString("R", CultureInfo.InvariantCulture));
        public static void Set(string key, bool value) => Write(key, value ? "True" : "False");
        public static void Set(string key, DateTime value) => Write(key, value.ToString("O", CultureInfo.InvariantCulture));

        public static void Remove(string key) => Write(key, null);

        static string FilePath => Path.Combine(FileSystem.AppDataDirectory, "preferences.json");

        static Dictionary<string, string> Load()
        {
            var path = FilePath;
            return File.Exists(path)
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) ?? new Dictionary<string, string>()
                : new Dictionary<string, string>();
        }

        static string Read(string key)
        {
            lock (Gate)
                return Load().TryGetValue(key, out var v) ? v : null;
        }

        // Setting null removes the key, as the real Preferences does.
        static void Write(string key, string value)
        {
            lock (Gate)
            {
                var all = Load();
                if (value == null)
                    all.Remove(key);
                else
                    all[key] = value;
                // Each Set or Remove rewrites the whole JSON file, whereas Xamarin.Essentials
                // keeps preferences in the platform's own store, such as Android shared
                // preferences or iOS user defaults.
                File.WriteAllText(FilePath, JsonSerializer.Serialize(all, new JsonSerializerOptions { WriteIndented = true }));
            }
        }
    }
}
