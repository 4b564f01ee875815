/*
 * Holds film-printing state in static members and raises a plain event after each property set so
 * listeners can refresh. Printer and PrinterMode have no storage of their own; they read and write
 * fields of the current film, so assigning a new CurrentFilm changes both at once while raising
 * only CurrentFilmChanged.
 */
using System;
using Welsario.MultiVox.Info;

namespace Welsario.MultiVox.FilmMode
{
    public static class FilmMakerContext
    {
        public static event EventHandler AvailablePrintersChanged;
        public static event EventHandler PrinterChanged;
        public static event EventHandler PrinterModeChanged;
        public static event EventHandler CurrentFilmChanged;

        /// <summary>
        /// Starts as an empty array rather than null, so readers can enumerate it before any list
        /// is assigned.
        /// </summary>
        private static DicomPrinter[] availablePrinters = new DicomPrinter[] { };
        private static DBFilm currentFilm = new DBFilm();

        public static DicomPrinter[] AvailablePrinters
        {
            get
            {
                return availablePrinters;
            }
            set
            {
                availablePrinters = value;

                if (AvailablePrintersChanged != null)
                {
                    // Sender is null because the class is static, and the event fires on every
                    // set, even when the value is unchanged.
                    AvailablePrintersChanged(null, EventArgs.Empty);
                }
            }
        }

        public static DicomPrinter Printer
        {
            get
            {
                return currentFilm.DicomPrinter;
            }
            set
            {
                // The printer is stored on the current film, so it is replaced along with that
                // film.
                currentFilm.DicomPrinter = value;

                if (PrinterChanged != null)
                {
                    PrinterChanged(null, EventArgs.Empty);
                }
            }
        }

        public static PrinterMode PrinterMode
        {
            get
            {
                return currentFilm.PrinterMode;
            }
            set
            {
                currentFilm.PrinterMode = value;

                if (PrinterModeChanged != null)
                {
                    PrinterModeChanged(null, EventArgs.Empty);
                }
            }
        }

        public static DBFilm CurrentFilm
        {
            get
            {
                return currentFilm;
            }
            set
            {
                currentFilm = value;

                if (CurrentFilmChanged != null)
                {
                    CurrentFilmChanged(null, EventArgs.Empty);
                }
            }
        }

    }
}
