using System;
using System.Collections.Generic;

namespace Ibex.core.serial
{
    /// <summary>
    /// Recognises the device from the first bytes of its memory image. Each model is registered
    /// with its header (e.g. "PQN") and the total size of its transfer.
    /// </summary>
    public class IbexHeaderChecker
    {
        private class HeaderEntry
        {
            public string Key;
            public byte[] Header;
            public int Size;
        }

        private List<HeaderEntry> _entries = new List<HeaderEntry>();
        private HeaderEntry _find;

        public void add(string key, byte[] header, int size)
        {
            HeaderEntry entry = new HeaderEntry();
            entry.Key = key;
            entry.Header = header;
            entry.Size = size;
            _entries.Add(entry);
        }

        /// <summary> Bytes needed before check can decide. </summary>
        public int MaxHeaderSize
        {
            get
            {
                int max = 0;
                foreach (HeaderEntry entry in _entries)
                {
                    max = Math.Max(max, entry.Header.Length);
                }
                return max;
            }
        }

        /// <summary>
        /// True when buffer starts with a registered header (FindKey then names it). A header that
        /// starts like the registered ones (the family, "PQ") but names another model throws
        /// CannotSupportDeviceException; anything else gives false.
        /// </summary>
        public bool check(byte[] buffer)
        {
            _find = null;
            foreach (HeaderEntry entry in _entries)
            {
                if (startsWith(buffer, entry.Header, entry.Header.Length))
                {
                    _find = entry;
                    return true;
                }
            }
            int familySize = getFamilySize();
            if (familySize > 0 && _entries.Count > 0 && startsWith(buffer, _entries[0].Header, familySize))
            {
                throw new CannotSupportDeviceException(Properties.Resource.DeviceNotSupportedError);
            }
            return false;
        }

        public string FindKey
        {
            get { return _find == null ? null : _find.Key; }
        }

        public int getTotalDataSizeOfFind()
        {
            return _find == null ? 0 : _find.Size;
        }

        /// <summary>
        /// Length of the prefix all registered headers share, shorter than each header.
        /// </summary>
        private int getFamilySize()
        {
            if (_entries.Count == 0) return 0;
            byte[] first = _entries[0].Header;
            int size = first.Length;
            foreach (HeaderEntry entry in _entries)
            {
                int same = 0;
                while (same < size && same < entry.Header.Length && entry.Header[same] == first[same])
                {
                    same++;
                }
                size = Math.Min(same, entry.Header.Length - 1);
            }
            return Math.Max(size, 0);
        }

        private static bool startsWith(byte[] buffer, byte[] header, int size)
        {
            if (buffer == null || buffer.Length < size) return false;
            for (int i = 0; i < size; i++)
            {
                if (buffer[i] != header[i]) return false;
            }
            return true;
        }
    }
}
