using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using LSACreator.Models.Settings;
using Newtonsoft.Json;

namespace LSACreator
{
    // The program's settings, kept as JSON in the program's data folder and read at first use
    public class ApplicationSettings
    {
        private static readonly Lazy<ApplicationSettings> s_instance = new Lazy<ApplicationSettings>(Load);

        private static readonly JsonSerializerSettings s_jsonSettings = new JsonSerializerSettings
        {
            Formatting = Formatting.Indented,
            Converters = { new CultureJsonConverter(), new CultureDictionaryJsonConverter() }
        };

        public static ApplicationSettings Instance => s_instance.Value;

        private static string FilePath => Path.Combine(ApplicationInfo.ProgramDataPath, "Settings.json");

        public ListViewSettings ListView { get; private set; } = new ListViewSettings();
        public EditorOtherSettings EditorOther { get; private set; } = new EditorOtherSettings();
        public ChartsSettings ChartsSettings { get; private set; } = new ChartsSettings();
        public GoogleTranslatorSettings GoogleTranslator { get; private set; } = new GoogleTranslatorSettings();
        public DictionaryTranslatorSettings DictionaryTranslator { get; private set; } = new DictionaryTranslatorSettings();

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(Instance, s_jsonSettings));
        }

        private static ApplicationSettings Load()
        {
            if (File.Exists(FilePath))
            {
                try
                {
                    return JsonConvert.DeserializeObject<ApplicationSettings>(File.ReadAllText(FilePath), s_jsonSettings) ?? new ApplicationSettings();
                }
                catch
                {
                }
            }
            return new ApplicationSettings();
        }

        // A culture is kept by its name ("" for the neutral one)
        private class CultureJsonConverter : JsonConverter
        {
            public override bool CanConvert(Type objectType) => objectType == typeof(CultureInfo);

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                return reader.TokenType == JsonToken.Null ? null : CultureInfo.GetCultureInfo((string)reader.Value);
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                writer.WriteValue(((CultureInfo)value).Name);
            }
        }

        // A dictionary keyed by culture is kept as an object whose property names are the cultures' names
        private class CultureDictionaryJsonConverter : JsonConverter
        {
            public override bool CanConvert(Type objectType)
            {
                return objectType.IsGenericType && objectType.GetGenericTypeDefinition() == typeof(Dictionary<,>) && objectType.GetGenericArguments()[0] == typeof(CultureInfo);
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                if (reader.TokenType == JsonToken.Null)
                    return existingValue;

                IDictionary dictionary = (IDictionary)(existingValue ?? Activator.CreateInstance(objectType));
                Type valueType = objectType.GetGenericArguments()[1];
                while (reader.Read() && reader.TokenType == JsonToken.PropertyName)
                {
                    string name = (string)reader.Value;
                    reader.Read();
                    object value = serializer.Deserialize(reader, valueType);
                    CultureInfo culture;
                    try
                    {
                        culture = CultureInfo.GetCultureInfo(name);
                    }
                    catch (CultureNotFoundException)
                    {
                        continue;
                    }
                    dictionary[culture] = value;
                }
                return dictionary;
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                writer.WriteStartObject();
                foreach (DictionaryEntry entry in (IDictionary)value)
                {
                    writer.WritePropertyName(((CultureInfo)entry.Key).Name);
                    serializer.Serialize(writer, entry.Value);
                }
                writer.WriteEndObject();
            }
        }
    }
}
