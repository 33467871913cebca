/*
 * Checks the program's exception types and its log publisher. A dtSearch index job that fails is
 * wrapped so that each of its errors lands in AdditionalInformation. The publisher appends
 * exception text and extra name/value pairs to the file named by the static
 * ExceptionPublisher.LogFile, unless user settings turn error reporting off. The publisher tests
 * share that static path and the global SettingsManager.UserSettings, so each sets them first and
 * restores state or deletes the file in finally.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using dtSearch.Engine;
using Microsoft.ApplicationBlocks.ExceptionManagement;
using SeldeTia.AppSettings;
using SeldeTia.Exceptions;
using Xunit;

namespace SeldeTia.Tests.Exceptions
{
    public class ExceptionsTests
    {
        [Fact]
        public void FullTextSearchIndexException_CopiesEachJobErrorIntoAdditionalInformation()
        {
            // An index job that fails the way FTSIndexingEngine.CompressIndex can: no index in the folder.
            IndexJob job = new IndexJob();
            // The GUID makes the folder new on every run, so no index can exist there and the job
            // fails with the single error the asserts below expect.
            job.IndexPath = Path.Combine(Path.GetTempPath(), "seldetia-noindex-" + Guid.NewGuid().ToString("N"));
            job.ActionCompress = true;
            job.Execute();

            FullTextSearchIndexException ex = new FullTextSearchIndexException(job.Errors);

            Assert.Same(job.Errors, ex.ErrorInfo);
            Assert.Equal(1, job.Errors.Count);
            // The fixed key holds the text "0" here. Alongside it, each error adds an entry keyed
            // by its code as text and holding its message.
            Assert.Equal("0", ex.AdditionalInformation["dtSearch error message"]);
            Assert.Equal(job.Errors.Message(0), ex.AdditionalInformation[job.Errors.Code(0).ToString()]);
        }

        [Fact]
        public void ExceptionPublisher_AppendsExceptionAndAdditionalInfoToLogFile()
        {
            string log = Path.GetTempFileName();
            try
            {
                ExceptionPublisher.LogFile = log;
                NameValueCollection info = new NameValueCollection();
                info.Add("MachineName", "box1");
                IExceptionPublisher publisher = new ExceptionPublisher();

                publisher.Publish(new InvalidOperationException("first failure"), info, null);
                // A null info collection is allowed, and the second publish must append rather
                // than overwrite, so both messages end up in the file.
                publisher.Publish(new InvalidOperationException("second failure"), null, null);

                string text = File.ReadAllText(log);
                Assert.Contains("MachineName: box1", text);
                Assert.Contains("first failure", text);
                Assert.Contains("second failure", text);
            }
            finally
            {
                File.Delete(log);
            }
        }

        [Fact]
        public void WithLoggingTurnedOff_APublishedExceptionLeavesTheLogAsItWas()
        {
            string log = Path.GetTempFileName();
            try
            {
                ExceptionPublisher.LogFile = log;
                // Prefilled text lets the assertion catch any append or truncation made while
                // reporting is off.
                File.WriteAllText(log, "an earlier error");
                SettingsManager.UserSettings.ReportErrors = false;
                ((IExceptionPublisher)new ExceptionPublisher()).Publish(new InvalidOperationException("a later failure"), null, null);
                Assert.Equal("an earlier error", File.ReadAllText(log));
            }
            finally
            {
                // ReportErrors lives in shared user settings, so it is restored even when an
                // assertion fails, keeping publishing on for later tests.
                SettingsManager.UserSettings.ReportErrors = true;
                File.Delete(log);
            }
        }
    }
}
