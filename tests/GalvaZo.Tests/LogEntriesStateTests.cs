/*
 * Unit tests for how LogEntriesState pages its entries. A helper fills a log with numbered entries
 * at a given page size, and each test checks one rule: clamping the page size, rounding up the
 * page count, moving between pages, a short last page, duplicate ids, or Dispose. Row lookups
 * count from 1 within the current page and return an empty string outside it, so several asserts
 * probe the row just past a page's edge.
 */
using GalvaZo.Model;
using GalvaZo.State;
using Xunit;

namespace GalvaZo.Tests
{
    public class LogEntriesStateTests
    {
        /// <summary>
        /// Entry ids run from 1 to entries, and each message is "entry n". The page size is set
        /// before any entry is added. SetTotalPages is not called here, so tests that move between
        /// pages call it themselves.
        /// </summary>
        static LogEntriesState LogWith(int entries, ushort perPage)
        {
            LogEntriesState log = new LogEntriesState();
            log.SetEntriesPerPage(perPage);
            for (int id = 1; id <= entries; id++)
                log.AddLogEntry(new LogEntryState(new EventLogItem { id = id, timestamp = 0, eventClass = "Device", message = "entry " + id }));
            return log;
        }

        [Fact]
        public void PageSizeIsClampedToOneThroughTen()
        {
            // Asking for 25 per page still leaves row 11 empty while row 10 holds id 10, so the
            // page is expected to cap at 10 rows.
            LogEntriesState large = LogWith(23, 25);
            large.GetFirstPage();
            Assert.Equal("10", large.GetID(10));
            Assert.Equal(string.Empty, large.GetID(11));

            // A page size of 0 is expected to become 1, so only row 1 holds an entry.
            LogEntriesState zero = LogWith(23, 0);
            zero.GetFirstPage();
            Assert.Equal("1", zero.GetID(1));
            Assert.Equal(string.Empty, zero.GetID(2));
        }

        [Fact]
        public void PageCountRoundsUp()
        {
            LogEntriesState log = new LogEntriesState();
            Assert.False(log.IsInitialized());
            // 23 entries at 10 per page give 3 pages (20 full rows plus 3), 20 give exactly 2, and
            // 0 give 0. Any of these calls, even with zero entries, marks the log initialized.
            log.SetTotalPages(23, 10);
            Assert.Equal(3, log.GetTotalPages());
            log.SetTotalPages(20, 10);
            Assert.Equal(2, log.GetTotalPages());
            log.SetTotalPages(0, 10);
            Assert.Equal(0, log.GetTotalPages());
            Assert.True(log.IsInitialized());
        }

        [Fact]
        public void PagesMoveWithinFirstAndLast()
        {
            LogEntriesState log = LogWith(23, 10);
            // Before SetTotalPages the current page is 0, and GetNextPage is expected to leave it
            // there.
            log.GetNextPage();
            Assert.Equal(0, log.GetCurrentPage());

            log.SetTotalPages(log.GetCount(), 10);
            log.GetFirstPage();
            // Pages are numbered from 1. Going back from the first page stays on page 1, and going
            // forward from the last page (3) stays on 3.
            log.GetPreviousPage();
            Assert.Equal(1, log.GetCurrentPage());
            log.GetNextPage();
            Assert.Equal(2, log.GetCurrentPage());
            // Page 2 starts at the 11th entry: (2 - 1) * 10 + 1 = 11.
            Assert.Equal("11", log.GetID(1));
            log.GetLastPage();
            log.GetNextPage();
            Assert.Equal(3, log.GetCurrentPage());
            log.GetPreviousPage();
            Assert.Equal(2, log.GetCurrentPage());
        }

        [Fact]
        public void ShortLastPageShowsOnlyItsRows()
        {
            LogEntriesState log = LogWith(23, 10);
            log.SetTotalPages(log.GetCount(), 10);
            log.GetLastPage();
            // The last page of 23 holds ids 21 to 23. Row 3 is "entry 23", row 4 is past the data,
            // and row 0 is below the range.
            Assert.Equal("21", log.GetID(1));
            Assert.Equal("entry 23", log.GetMessage(3));
            Assert.Equal(string.Empty, log.GetID(4));
            Assert.Equal(string.Empty, log.GetID(0));

            LogEntriesState nineteen = LogWith(19, 10);
            nineteen.SetTotalPages(nineteen.GetCount(), 10);
            nineteen.GetLastPage();
            // 19 entries leave 9 rows on page 2: row 9 is id 19 and row 10 is empty.
            Assert.Equal("19", nineteen.GetID(9));
            Assert.Equal(string.Empty, nineteen.GetID(10));
        }

        [Fact]
        public void RepeatedIdsAreKeptOnceAndDisposeEmptiesTheLog()
        {
            LogEntriesState log = LogWith(3, 10);
            // Adding id 2 a second time does not raise the count. This test does not check which
            // of the two copies is kept.
            log.AddLogEntry(new LogEntryState(new EventLogItem { id = 2, message = "again" }));
            Assert.Equal(3, log.GetCount());

            log.SetTotalPages(log.GetCount(), 10);
            log.GetFirstPage();
            // Dispose is expected to clear the entries, the current page and the initialized flag
            // together.
            log.Dispose();
            Assert.Equal(0, log.GetCount());
            Assert.Equal(0, log.GetCurrentPage());
            Assert.False(log.IsInitialized());
            Assert.Equal(string.Empty, log.GetID(1));
        }
    }
}
