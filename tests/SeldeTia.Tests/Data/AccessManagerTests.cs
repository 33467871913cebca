/*
 * Checks that AccessManager decides whether a command is allowed from its AccessLevel and
 * CallerID. With no caller (-1), only commands that need no journal user pass. Once a level and
 * caller are set, the command table grants or refuses each command by level. A call with any other
 * caller ID throws instead of answering.
 */
using SeldeTia.Exceptions;
using SeldeTia.SharedTypes;
using Xunit;

namespace SeldeTia.Tests.Data
{
    public class AccessManagerTests
    {
        private class Requester : ICommandRequester
        {
            public int Ticket = -1;
            public void SetTicket(int callerID) { Ticket = callerID; }
        }

        [Fact]
        public void GrantsCommandsByTheUsersLevel_AndRejectsAStaleTicket()
        {
            var am = new AccessManager.AccessManager();
            var requester = new Requester();
            am.AddCommandRequester(requester);

            // nobody logged on: only what needs no journal user
            Assert.True(am.GetPermission(-1, "OpenJournal"));
            Assert.False(am.GetPermission(-1, "PrintItem"));

            am.AccessLevel = AccessLevel.Write;   // as stored in the journal's User table
            am.CallerID = 7;
            // Assigning CallerID passes the value on to the requester registered before it, which
            // is why AddCommandRequester is called first.
            Assert.Equal(7, requester.Ticket);
            Assert.True(am.GetPermission(7, "CreateItem"));
            Assert.True(am.GetPermission(7, "BackupJournal"));
            Assert.False(am.GetPermission(7, "RestoreJournal"));
            Assert.True(am.GetPermission(7, "Options"));   // not in the command table: no restriction

            am.AccessLevel = AccessLevel.Read;
            Assert.True(am.GetPermission(7, "NavigateToday"));
            Assert.False(am.GetPermission(7, "DeleteActiveItem"));

            // 6 differs from the caller ID 7 set above, so even a command that Read allows throws
            // ActionNotAllowedException rather than returning false.
            Assert.Throws<ActionNotAllowedException>(() => am.GetPermission(6, "NavigateToday"));
        }
    }
}
