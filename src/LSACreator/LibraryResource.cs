using Mono.Cecil;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LSACreator
{
  /// <summary>
  /// Holds one embedded resource of a library: its neutral data plus one ResourceData per added
  /// culture, with no culture added twice.
  /// </summary>
  public class LibraryResource : ITranslatable
  {
    #region Properties

    /// <summary>
    /// Zaraportuj, że jest to zasób zawierający komponenty z oknem designera.
    /// </summary>
    public bool IsControlResource { get => ControlType != null; }

    /// <summary>
    /// Typ kontrolki, do której ten zasób jest przypisany w projekcie.
    /// </summary>
    public Type ControlType { get; }

    /// <summary>
    /// Biblioteka z którą ten Zasób jest skojarzony.
    /// </summary>
    public Library Owner { get; private set; }

    /// <summary>
    /// Asambla skąd zawarty w bibliotece Zasób pochodzi.
    /// </summary>
    public AssemblyDefinition Assembly { get; private set; }

    /// <summary>
    /// Oryginalna nazwa pliku z Zasobem.
    /// </summary>
    public string Name { get; private set; }

    /// <summary>
    /// Nazwa pliku .Resource, względem zasobu neutralnego.
    /// </summary>
    public string NameResourceFile { get => Neutral.NameRexFile; }

    /// <summary>
    /// Nazwa pliku .Rex, czyli źródłowego pliku do szkieletu.
    /// </summary>
    public string NameRexFile
    {
      // Only the last extension is replaced, so "a.b.resources" becomes "a.b.resx". The name must
      // contain a dot, or Substring gets -1 and throws.
      get => Neutral.NameRexFile.Substring(0, Neutral.NameRexFile.LastIndexOf('.')) + ".resx";
    }
    /// <summary>
    /// Dane o zasobie neutralnym.
    /// </summary>
    public ResourceData Neutral { get; private set; }

    /// <summary>
    /// Zlokalizowane dane dotyczące tego zasoby.
    /// </summary>
    public IEnumerable<ResourceData> Localizations { get => _localizations; }

    /// <summary>
    /// Określa czy zasób wymaga zapisania, ponieważ został zmieniony.
    /// </summary>
    public bool NeedSave
    {
      // Only localized data is checked; the neutral resource is not part of this flag, and Save
      // skips it too.
      get => Localizations.Any(x => x.NeedSave);
    }

    /// <summary>
    /// Dostęp do danych ze zlokalizowanego zasobu.
    /// </summary>
    public ResourceData this[CultureInfo culture]
    {
      get
      {
        // A null culture selects the neutral data. Any other culture is matched by Name and yields
        // null when it has not been added.
        if (culture == null) return Neutral;
        return Localizations.Where(i => i.Culture.Name == culture.Name).FirstOrDefault();
      }
    }

    #endregion

    #region Fields

    /// <summary>
    /// Never holds the neutral resource or two entries for one culture; the public AddLocalization
    /// overloads check both before adding.
    /// </summary>
    List<ResourceData> _localizations = new List<ResourceData>();

    #endregion

    #region Methods

    /// <summary>
    /// Tworzy instancję klasy.
    /// </summary>
    /// <param name="owner">Biblioteka skojarzona z zasobem.</param>
    /// <param name="assembly">Asambla z której pobrano zasób.</param>
    /// <param name="resource">Osadzony zasób.</param>
    public LibraryResource(Library owner, AssemblyDefinition assembly, EmbeddedResource resource)
    {
      Owner = owner;
      Assembly = assembly;
      Name = resource.Name;

      // The neutral data is built from the embedded resource itself, while localizations are added
      // later.
      Neutral = new ResourceData(this, assembly, resource);
    }

    /// <summary>
    /// Zapisuje wszystkie zlokalizowane zasoby.
    /// </summary>
    public void Save()
    {
      foreach (ResourceData item in Localizations)
        item.Save();
    }

    /// <summary>
    /// Dodaje nową lokalizację dla zasobu.
    /// </summary>
    /// <param name="culture">Obiekt informujący, o lokaliacji zasobu.</param>
    /// <returns>Instancja ResourceData informująca o lokalizacji, lub null jeżeli <paramref name="culture"/> nie został określony, lub jest zasobem neutralnym.</returns>
    public ResourceData AddLocalization(CultureInfo culture)
    {
      // Returns the existing entry for an already added culture rather than adding a duplicate.
      if (CultureHelper.IsNeutralLanguage(culture)) return null;
      foreach (var item in Localizations)
        if (CultureHelper.Equals(item.Culture, culture))
          return item;
      return AddLocalization(new ResourceData(this, culture));
    }

    /// <summary>
    /// Dodaje nową lokalizację dla zasobu.
    /// </summary>
    /// <param name="culture">Obiekt informujący, o lokalizacji zasobu.</param>
    /// <param name="fileLocation">Miejsce przechowywania pliku .resx dla root language.</param>
    /// <returns>Instancja ResourceData informująca o lokalizacji, lub null jeżeli celture nie został określony, lub jest zasobem neutralnym.</returns>
    public ResourceData AddLocalization(CultureInfo culture, string fileLocation)
    {
      if (CultureHelper.IsNeutralLanguage(culture)) return null;
      foreach (var item in _localizations)
        if (CultureHelper.Equals(item.Culture, culture))
          return item;
      return AddLocalization(new ResourceData(this, culture, fileLocation));
    }

    /// <summary>
    /// Adds without checks, so callers must reject neutral and duplicate cultures first.
    /// </summary>
    private ResourceData AddLocalization(ResourceData data)
    {
      _localizations.Add(data);
      return data;
    }

    #region Translate

    bool GetResourcesForTranslate(TranslateInfo info, out ResourceData source, out ResourceData target)
    {
      // A neutral source culture reads from the neutral resource; any other must already be a
      // localization.
      source = CultureHelper.IsNeutralLanguage(info.Settings.SourceCulture)
         ? Neutral
         : Localizations.Where(x => CultureHelper.Equals(x.Culture, info.Settings.SourceCulture)).FirstOrDefault();


      target = Localizations.Where(x => CultureHelper.Equals(x.Culture, info.Settings.DestinationCulture)).FirstOrDefault();
      // Creating the target here is a side effect of both the cost and translate passes. A neutral
      // destination yields null, so this returns false.
      if (target == null)
        if (info.Settings.AddLanguageResurceIfNotExists)
          target = AddLocalization(info.Settings.DestinationCulture);

      return source != null && target != null;
    }

    /// <summary>
    /// Oblicza koszt tłumaczenia zasobu na wskazany język.
    /// </summary>
    public void CalculateTranslateCost(TranslateInfo info)
    {
      if (!GetResourcesForTranslate(info, out ResourceData source, out ResourceData target))
        return;

      // Counts every enumerated pair, including skipped ones, because the increment sits in
      // finally and runs on continue.
      int n = 0;
      var pairs = info.Settings.ApplyListFilters
        ? ApplicationSettings.Instance.ListView.ApplyFilters(source, source.Culture)
        : source;
      // Oblicz ile kosztuje przetłumaczenie .resx na określony język.
      foreach (KeyValuePair<string, string> sourcePair in pairs)
        try
        {
          #region Pomijaj puste frazy w źródle

          if (sourcePair.Value == null)
          {
            info.Cost.PhrasesSkipped++;
            continue;
          }

          #endregion

          #region Pomiń jeżeli tłumaczenie już istnieje w pliku docelowym

          string targetStr = target[sourcePair.Key].Value;
          if (!info.Settings.OverrideExistingTranslation && !string.IsNullOrEmpty(targetStr))
          {
            info.Cost.PhrasesSkipped++;
            continue;
          }

          #endregion

          #region Pomiń jeżeli tłumaczenie jest w cache

          string optimalized = TextHelper.OptymalizeTextForTranslator(sourcePair.Value);
          // For example, a 12-character value reduced to 9 characters gives 3.
          int whitespaceRemoved = sourcePair.Value.Length - optimalized.Length;
          if (info.Cache[optimalized] != null)
          {
            info.Cost.PhrasesCached++;
            // A cache hit saves the whole source length, not just the trimmed part.
            info.Cost.CharacterSaved += sourcePair.Value.Length;
            continue;
          }

          #endregion

          info.Cost.UniquePhrasesToProcessed++;
          // The placeholder marks the phrase as counted, so later pairs with the same optimized
          // text count as cached, not unique.
          info.Cache[optimalized] = string.Empty;
          info.Cost.Words += TextHelper.CalculateWordCount(optimalized);
          info.Cost.Characters += optimalized.Length;
          info.Cost.WhitespacesRemoved += whitespaceRemoved;
          info.Cost.CharacterSaved += whitespaceRemoved;
        }

        finally
        {
          n++;
        }

      // Pairs hidden by list filters are counted as skipped. With 10 entries and 7 passing the
      // filter, 3 are added.
      info.Cost.PhrasesSkipped += source.Count - n;
    }

    public void Translate(TranslateInfo info)
    {
      if (!GetResourcesForTranslate(info, out ResourceData source, out ResourceData target))
        return;

      var pairs = info.Settings.ApplyListFilters
        ? ApplicationSettings.Instance.ListView.ApplyFilters(source, source.Culture)
        : source;

      foreach (KeyValuePair<string, string> sourcePair in pairs)
      {
        if (info.CancellationPending) return;

        // Stops once the number processed reaches what the cost pass counted, so info.Cost is
        // expected to be filled first.
        if (info.Statistics.Processed >= (info.Cost.UniquePhrasesToProcessed + info.Cost.PhrasesCached))
          return;

        // These skip rules mirror CalculateTranslateCost; if they drift apart, the stop limit
        // above no longer matches.
        if (sourcePair.Value == null) continue;

        string targetStr = target[sourcePair.Key].Value;
        if (!info.Settings.OverrideExistingTranslation && !string.IsNullOrEmpty(targetStr))
          continue;

        string optimalized = TextHelper.OptymalizeTextForTranslator(sourcePair.Value);
        // Sprawdz czy phrase jest w cache translatora
        string cached = info.Cache[optimalized];
        if (cached != null)
        {
          // FRASE JEST W CACHE
          // Jeżeli suppot cache jest włączony, wykonaj zleconą akcję
          if (info.TranslateFormCacheDelegate != null)
          {
            info.TranslateFormCacheDelegate.Invoke(optimalized, target, sourcePair.Key);
          }
          info.Statistics.Cached++;
          continue;
        }
        // ------------------
        // FRASE JEST NIE MA W CACHE. PRZETŁUMACZ FRASE
        // ------------------


        // W przypadku błędu nie oblieczamy kosztów. Jeżeli tłumaczenie zostało by wykonane to by nie blondowało kosztów
        // i wyświetlało błędu.
        string translated = null;
        bool retried;
        bool failed;
        do
        {
          // Reset on each attempt, so a successful retry clears an earlier failure.
          retried = false;
          failed = false;
          try
          {
            translated = info.Translator.Translate(optimalized, info.Settings.SourceCultureLanguage, info.Settings.DestinationCultureLanguage);
          }
          catch (Exception e)
          {
            failed = true;
            // Jeżeli UI jest załadowane to wyświetl MessageBox
            if (Program.MainForm.Created)
            {
              var dialogResult = MessageBox.Show(e.Message, Names.TranslatorError, MessageBoxButtons.AbortRetryIgnore);
              // Retry repeats the call, Abort ends the run with an empty UserException, and Ignore
              // leaves failed set and moves on.
              if (dialogResult == DialogResult.Retry) retried = true;
              else if (dialogResult == DialogResult.Abort) throw new TBS.User.UserException(string.Empty);
            }
            else throw;
          }
        } while (retried);

        if (failed)
        {
          // translated is still null here, and a null cache value reads as not cached, so the
          // phrase is tried again later.
          info.Cache[optimalized] = translated;
          info.Statistics.Errors++;
          if (info.TranslateErrorDelegate != null)
          {
            info.TranslateErrorDelegate.Invoke(optimalized, target, sourcePair.Key);
          }
        }
        else
        {
          info.Cache[optimalized] = translated;
          info.Statistics.Translated++;
          if (info.TranslatedDelegate != null)
          {
            info.TranslatedDelegate.Invoke(optimalized, translated, target, sourcePair.Key);
          }
        }
      }
    }

    public bool RemoveLocalization(CultureInfo culture)
    {
      // At most one entry can match, because cultures are never added twice.
      for (int i = _localizations.Count - 1; i >= 0; i--)
        if (CultureHelper.Equals(_localizations[i].Culture, culture))
          return RemoveLocalization(_localizations[i]);
      return false;
    }

    public bool RemoveLocalization(ResourceData data)
    {
      if (data == null) return false;
      if (_localizations.Remove(data))
      {
        // The entry is already out of the list, so a failed file delete is ignored and the removal
        // still reports true.
        data.Removed();
        try { File.Delete(data.RexFileLocation); } catch { }
        return true;
      }
      return false;
    }

    public void RemoveAllLocalizations()
    {
      // Iterates over a copy because RemoveLocalization changes the list.
      foreach (ResourceData item in _localizations.ToArray())
      {
        RemoveLocalization(item);
      }
    }

    #endregion

    #endregion
  }
}
