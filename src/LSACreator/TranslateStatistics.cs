/*
 * Counts how translation work ended and times it, with every field read and written under one
 * lock. Processed and TranslateTimeSpan are computed on each read from the stored values rather
 * than stored themselves.
 */
using System;

namespace LSACreator
{
    public class TranslateStatistics
    {
        private readonly object m_locker = new object();

        private int _translated;

        private int _cached;

        private int _errors;

        private DateTime? _translateStartDateTime;

        private DateTime? _translateEndDateTime;

        /// <summary>
        /// Reads all three counters under one lock, so they come from the same moment: 30
        /// translated, 2 errors and 8 cached give 40. TreeSelection.Translate compares this total
        /// with the cost limit.
        /// </summary>
        public int Processed
        {
            get
            {
                lock (m_locker)
                {
                    return _translated + _errors + _cached;
                }
            }
        }

        public int Translated
        {
            get
            {
                lock (m_locker)
                {
                    return _translated;
                }
            }
            set
            {
                lock (m_locker)
                {
                    _translated = value;
                }
            }
        }

        public int Cached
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

        public int Errors
        {
            get
            {
                lock (m_locker)
                {
                    return _errors;
                }
            }
            set
            {
                lock (m_locker)
                {
                    _errors = value;
                }
            }
        }

        public DateTime? TranslateStartDateTime
        {
            get
            {
                lock (m_locker)
                {
                    return _translateStartDateTime;
                }
            }
            set
            {
                lock (m_locker)
                {
                    _translateStartDateTime = value;
                }
            }
        }

        public DateTime? TranslateEndDateTime
        {
            get
            {
                lock (m_locker)
                {
                    return _translateEndDateTime;
                }
            }
            set
            {
                lock (m_locker)
                {
                    _translateEndDateTime = value;
                }
            }
        }

        /// <summary>
        /// Null before a start time is set. While no end time is set it measures from the start to
        /// DateTime.Now and keeps growing, giving about 30 seconds when read 30 seconds after
        /// starting. Once the end time is set it returns the fixed difference.
        /// </summary>
        public TimeSpan? TranslateTimeSpan
        {
            get
            {
                lock (m_locker)
                {
                    if (_translateStartDateTime == null)
                    {
                        return null;
                    }

                    if (_translateEndDateTime == null)
                    {
                        return DateTime.Now - _translateStartDateTime;
                    }

                    return _translateEndDateTime - _translateStartDateTime;
                }
            }
        }
    }
}
