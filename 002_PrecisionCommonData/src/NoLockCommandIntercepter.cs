using Microsoft.EntityFrameworkCore.Diagnostics;
using System;
using System.Data.Common;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Precision.Common.Data
{
    /// <summary>
    /// Intercepts queries tagged with NoLock to apply NOLOCK hint on tables
    /// </summary>
    public class NoLockCommandIntercepter : DbCommandInterceptor
    {
        /// <summary>
        /// Both the sync and async reader paths apply the same hint, so tagged queries get NOLOCK
        /// however they are executed.
        /// </summary>
        public override InterceptionResult<DbDataReader> ReaderExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result)
        {
            AddNoLockHint(command);

            return base.ReaderExecuting(command, eventData, result);
        }
        public override Task<InterceptionResult<DbDataReader>> ReaderExecutingAsync(DbCommand command, CommandEventData eventData,
            InterceptionResult<DbDataReader> result, CancellationToken cancellationToken = new CancellationToken())
        {
            AddNoLockHint(command);
            return base.ReaderExecutingAsync(command, eventData, result, cancellationToken);
        }

        /// <summary>
        /// Add NOLOCK with trailing space
        /// </summary>
        private void AddNoLockHint(DbCommand command)
        {
            // Matching is a case-insensitive substring test on the whole command text, so any
            // query containing "nolock" anywhere, including in a value or column name, is
            // rewritten.
            if (command.CommandText.Contains("NoLock", StringComparison.OrdinalIgnoreCase ))
            {
                // Matches the table name and its alias after a FROM or JOIN, so the hint lands
                // directly after them: before a JOIN's ON, and never after a "(" that opens a
                // subquery, whose own FROM gets the hint instead.
                var tableRegex = new Regex(@"\b(FROM|JOIN)\s+(\[[^\]]+\]|[\w.])+(\s+AS\s+(\[[^\]]+\]|\w+))?", RegexOptions.IgnoreCase);
                // "$&" keeps the matched text, and the trailing space keeps the hint apart from
                // whatever follows.
                command.CommandText = tableRegex.Replace(command.CommandText, "$& WITH (NOLOCK) ");
            }
        }
    }
}
