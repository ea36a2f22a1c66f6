/*
 * Holds translation cost counters as plain integers, each behind a property whose getter and
 * setter take one shared lock. The class does no arithmetic itself: callers set the values, and
 * TreeSelection.Translate reads UniquePhrasesToProcessed plus PhrasesCached as its stop limit.
 */
namespace LSACreator
{
    public class TranslateCost
    {
        /// <summary>
        /// One lock covers all seven fields. Each get or set locks on its own, so reading a value
        /// and writing it back are two separate locked steps.
        /// </summary>
        private readonly object m_locker = new object();

        private int _characters;

        private int _optimizedCharacters;

        private int _words;

        private int _phrases;

        private int _cached;

        private int _skipped;

        private int _characterSaved;

        public int Characters
        {
            get
            {
                lock (m_locker)
                {
                    return _characters;
                }
            }
            set
            {
                lock (m_locker)
                {
                    _characters = value;
                }
            }
        }

        /// <summary>
        /// Backed by _optimizedCharacters; the property and field names differ.
        /// </summary>
        public int WhitespacesRemoved
        {
            get
            {
                lock (m_locker)
                {
                    return _optimizedCharacters;
                }
            }
            set
            {
                lock (m_locker)
                {
                    _optimizedCharacters = value;
                }
            }
        }

        public int Words
        {
            get
            {
                lock (m_locker)
                {
                    return _words;
                }
            }
            set
            {
                lock (m_locker)
                {
                    _words = value;
                }
            }
        }

        /// <summary>
        /// Backed by _phrases. Added to PhrasesCached it gives the processed count at which
        /// TreeSelection.Translate stops: 40 unique plus 10 cached phrases ends the work at 50.
        /// </summary>
        public int UniquePhrasesToProcessed
        {
            get
            {
                lock (m_locker)
                {
                    return _phrases;
                }
            }
            set
            {
                lock (m_locker)
                {
                    _phrases = value;
                }
            }
        }

        /// <summary>
        /// Backed by _cached, a counter separate from TranslateStatistics.Cached.
        /// </summary>
        public int PhrasesCached
        {
            get
            {
                lock (m_locker)
                {
                    return _cached;
                }
            }
            set
            {
                lock (m_locker)
                {
                    _cached = value;
                }
            }
        }

        public int PhrasesSkipped
        {
            get
            {
                lock (m_locker)
                {
                    return _skipped;
                }
            }
            set
            {
                lock (m_locker)
                {
                    _skipped = value;
                }
            }
        }

        public int CharacterSaved
        {
            get
            {
                lock (m_locker)
                {
                    return _characterSaved;
                }
            }
            set
            {
                lock (m_locker)
                {
                    _characterSaved = value;
                }
            }
        }
    }
}
