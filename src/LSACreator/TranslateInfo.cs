/*
 * Bundles what one translation run shares: the settings, translator and target passed in, new
 * cost, statistics and cache objects, a cancellation flag and three callbacks. As TreeSelection
 * shows, the target's CalculateTranslateCost and Translate receive this object and read Cost and
 * Statistics from it. The flag and the callbacks are guarded by one lock, while Cost, Statistics
 * and Cache each lock internally.
 */
using LSACreator.Models.Settings;
using LSACreator.Plugins;

namespace LSACreator
{
    public class TranslateInfo
    {
        private readonly object m_locker = new object();

        /// <summary>
        /// Only stored here; nothing in this class acts on the flag.
        /// </summary>
        private bool _cancellationPending;

        /// <summary>
        /// The three delegate properties return whatever was last set, and null until then.
        /// </summary>
        private TranslatedDelegate _translatedDelegate;

        private TranslateErrorDelegate _translateErrorDelegate;

        private TranslateFormCacheDelegate _translateFormCacheDelegate;

        public bool CancellationPending
        {
            get
            {
                lock (m_locker)
                {
                    return _cancellationPending;
                }
            }
            set
            {
                lock (m_locker)
                {
                    _cancellationPending = value;
                }
            }
        }

        public TranslatedDelegate TranslatedDelegate
        {
            get
            {
                lock (m_locker)
                {
                    return _translatedDelegate;
                }
            }
            set
            {
                lock (m_locker)
                {
                    _translatedDelegate = value;
                }
            }
        }

        public TranslateErrorDelegate TranslateErrorDelegate
        {
            get
            {
                lock (m_locker)
                {
                    return _translateErrorDelegate;
                }
            }
            set
            {
                lock (m_locker)
                {
                    _translateErrorDelegate = value;
                }
            }
        }

        public TranslateFormCacheDelegate TranslateFormCacheDelegate
        {
            get
            {
                lock (m_locker)
                {
                    return _translateFormCacheDelegate;
                }
            }
            set
            {
                lock (m_locker)
                {
                    _translateFormCacheDelegate = value;
                }
            }
        }

        /// <summary>
        /// These six setters are private, and the shown code sets them only in the constructor.
        /// </summary>
        public TranslateCost Cost { get; private set; }

        public TranslateStatistics Statistics { get; private set; }

        public TranslateCache Cache { get; private set; }

        public TranslateSettings Settings { get; private set; }

        public ITranslator Translator { get; private set; }

        public ITranslatable ToTranslate { get; private set; }

        /// <summary>
        /// Cost, Statistics and Cache are new for each instance, so counters start at zero and the
        /// cache starts empty. The other three are stored as given, with no null check.
        /// </summary>
        public TranslateInfo(TranslateSettings settings, ITranslator translator, ITranslatable toTranslate)
        {
            Cost = new TranslateCost();

            Statistics = new TranslateStatistics();

            Cache = new TranslateCache();

            Settings = settings;

            Translator = translator;

            ToTranslate = toTranslate;
        }
    }
}
