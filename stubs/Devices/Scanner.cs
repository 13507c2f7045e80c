// Stand-in for the maker's scanner device (com.mivalin.devices.api): Scan(data, type) is what the camera
// would deliver; the event is raised only when initialized, not paused, and the type is accepted.
using System;
using System.Collections.Generic;

namespace com.mivalin.devices.api
{
    public class Scanner : IScannerManager
    {
        private readonly List<BarcodeType> acceptedTypes = new List<BarcodeType>();
        private EventHandler<BarcodeEntryParameters> onScanned;

        public bool IsInitialized { get; private set; }
        public bool IsPaused { get; private set; }

        public void Initialize(IEnumerable<BarcodeType> types)
        {
            acceptedTypes.Clear();
            acceptedTypes.AddRange(types);
            IsInitialized = true;
            IsPaused = false;
        }

        public void AttachOnScannedEvent(EventHandler<BarcodeEntryParameters> handler)
        {
            onScanned = handler;
        }

        public void Pause()
        {
            IsPaused = true;
        }

        public void Resume()
        {
            IsPaused = false;
        }

        public void Remove()
        {
            acceptedTypes.Clear();
            onScanned = null;
            IsInitialized = false;
        }

        /// <returns>Whether the scan reached the attached handler.</returns>
        public bool Scan(string data, BarcodeType type)
        {
            if (!IsInitialized || IsPaused || !acceptedTypes.Contains(type) || onScanned == null)
            {
                return false;
            }
            onScanned(this, new BarcodeEntryParameters(new SmartBarcode(data, type)));
            return true;
        }
    }
}
