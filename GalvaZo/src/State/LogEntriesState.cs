/*
 * Holds event-log entries fetched from the device and serves them one page at a time. entries
 * keeps each ID once. SetCurrentPage copies the slice for the chosen page into currentList, and
 * the index getters read only that slice, using 1-based indexes. SetEntriesPerPage and
 * SetTotalPages have to be called before paging, because the slice bounds and page limits depend
 * on them. Dispose resets the counters and lists but leaves entriesPerPage unchanged.
 */
using GalvaZo.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalvaZo.State
{
    public class LogEntriesState : IInitialized, IDisposable
    {
        /// <summary>
        /// first, last and total are stored and returned as given. The constructor and Dispose both
        /// set first and last to int.MinValue.
        /// </summary>
        private int first;
        private int last;
        private int total;
        private ushort currentPage; //current page
        private ushort? totalPages; //total number of pages based on total entries and entries per page
        private ushort entriesPerPage; //entries per page setting, max 10
        private List<LogEntryState> entries; //local list of log entries
        private List<LogEntryState> currentList; //local list of log entries for current page only

        public LogEntriesState()
        {
            try
            {
                this.first = int.MinValue;
                this.last = int.MinValue;
                this.total = 0;
                this.currentPage = 0;
                this.totalPages = null;
                this.entriesPerPage = 0;
                this.entries = new List<LogEntryState>();
                this.currentList = new List<LogEntryState>();
            }
            catch (Exception)
            {
            }
        }

        public int GetFirst()
        {
            return first;
        }

        public int GetLast()
        {
            return last;
        }

        public int GetTotal()
        {
            return total;
        }

        /// <summary>
        /// Counts all stored entries, not only the current page. The ushort cast wraps above 65535.
        /// </summary>
        public ushort GetCount()
        {
            return (ushort)this.entries.Count;
        }

        public ushort GetCurrentPage()
        {
            return currentPage;
        }

        public ushort GetEntriesPerPage()
        {
            return entriesPerPage;
        }

        public ushort GetTotalPages()
        {
            // Reads as 0 until SetTotalPages has been called.
            return this.totalPages == null ? (ushort)0 : (ushort)this.totalPages;
        }

        /// <summary>
        /// index is 1-based within the current page. 1 returns the page's first entry, while 0 or
        /// any index past the page's length returns an empty string. The five getters below follow
        /// the same rule.
        /// </summary>
        public string GetID(ushort index)
        {
            if (index > 0 && index <= this.currentList.Count)
                return this.currentList[index - 1].GetID().ToString();
            else
                return string.Empty;
        }

        public string GetTimestamp(ushort index)
        {
            if (index > 0 && index <= this.currentList.Count)
                return this.currentList[index - 1].GetTimestamp().ToString();
            else
                return string.Empty;
        }

        public string GetDate(ushort index)
        {
            if (index > 0 && index <= this.currentList.Count)
                return this.currentList[index - 1].GetDate().ToString();
            else
                return string.Empty;
        }

        public string GetTime(ushort index)
        {
            if (index > 0 && index <= this.currentList.Count)
                return this.currentList[index - 1].GetTime().ToString();
            else
                return string.Empty;
        }

        public string GetCategory(ushort index)
        {
            if (index > 0 && index <= this.currentList.Count)
                return this.currentList[index - 1].GetCategory().ToString();
            else
                return string.Empty;
        }

        public string GetMessage(ushort index)
        {
            if (index > 0 && index <= this.currentList.Count)
                return this.currentList[index - 1].GetMessage().ToString();
            else
                return string.Empty;
        }

        /// <summary>
        /// Does nothing on page 1 or page 0.
        /// </summary>
        public void GetPreviousPage()
        {
            if (currentPage > 1)
                this.SetCurrentPage((ushort)(currentPage - 1));
        }

        public void GetNextPage()
        {
            // Comparing with a null ushort? gives false, so this does nothing before
            // SetTotalPages.
            if (currentPage < this.totalPages && this.totalPages != null)
                this.SetCurrentPage((ushort)(currentPage + 1));
        }

        public void GetFirstPage()
        {
            this.SetCurrentPage(1);
        }

        /// <summary>
        /// Converting a null totalPages to ushort throws InvalidOperationException, so
        /// SetTotalPages must run first.
        /// </summary>
        public void GetLastPage()
        {
            this.SetCurrentPage((ushort)this.totalPages);
        }

        /// <summary>
        /// Clamps the value to 1..10. For example, 0 becomes 1, 25 becomes 10 and 7 stays 7.
        /// </summary>
        public void SetEntriesPerPage(ushort value)
        {
            if (value > 0)
                if (value > 10)
                    this.entriesPerPage = 10;
                else
                    this.entriesPerPage = value;
            else
                this.entriesPerPage = 1;
        }

        public void SetFirst(int value)
        {
            this.first = value;
        }

        public void SetLast(int value)
        {
            this.last = value;
        }

        public void SetTotal(int value)
        {
            this.total = value;
        }

        /// <summary>
        /// The page is stored before the slice is rebuilt, because SetEntriesList works out its
        /// range from currentPage.
        /// </summary>
        public void SetCurrentPage(ushort value)
        {
            this.currentPage = value;

            this.SetEntriesList(value);
        }

        /// <summary>
        /// Uses ceiling division with its own entriesPerPage argument, not the field. 23 entries at
        /// 10 per page gives 2 pages with 3 left over, so 3 pages; 20 entries give exactly 2. An
        /// argument of 0 throws DivideByZeroException.
        /// </summary>
        public void SetTotalPages(ushort totalEntries, ushort entriesPerPage)
        {
            ushort pages = (ushort)(totalEntries / entriesPerPage);
            ushort extraEntries = (ushort)(totalEntries % entriesPerPage);

            if (extraEntries > 0)
                this.totalPages = (ushort)(pages + 1);
            else
                this.totalPages = pages;
        }

        /// <summary>
        /// Worked example with 23 entries and 10 per page: page 2 gives start 10 and end 19. Page 3
        /// gives end 29, which is above 23, so end becomes 22 and entries 20..22 are copied. On
        /// page 0 the start is -10, ElementAt throws, and the catch leaves currentList empty.
        /// </summary>
        public void SetEntriesList(ushort page)
        {
            try
            {
                ushort count = this.GetCount();

                // A fresh list each time keeps the previous page's entries from remaining.
                this.currentList = new List<LogEntryState>();

                if (count > 0)
                {
                    int start = (this.currentPage - 1) * this.entriesPerPage;
                    int end = (this.currentPage * this.entriesPerPage) - 1;

                    if (count < this.entriesPerPage || end > count)
                        end = count - 1;

                    for (int i = start; i <= end; i++)
                    {
                        LogEntryState entry = this.entries.ElementAt(i);

                        if (entry != null)
                            this.currentList.Add(entry);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// An entry whose ID is already stored is ignored, and the first copy is kept. New entries
        /// are appended in arrival order, and that order determines what each page contains.
        /// </summary>
        public void AddLogEntry(LogEntryState logEntry)
        {
            LogEntryState entry = this.entries.Find(x => x.GetID().Equals(logEntry.GetID()));

            if (entry == null)
                this.entries.Add(logEntry);
        }

        /// <summary>
        /// Only the page count matters here; no entries are needed.
        /// </summary>
        public bool IsInitialized()
        {
            return this.totalPages != null;
        }

        /// <summary>
        /// entriesPerPage is not reset, so the page size survives a Dispose.
        /// </summary>
        public void Dispose()
        {
            this.first = int.MinValue;
            this.last = int.MinValue;
            this.total = 0;
            this.currentPage = 0;
            this.totalPages = null;
            this.entries = new List<LogEntryState>();
            this.currentList = new List<LogEntryState>();
        }
    }
}
