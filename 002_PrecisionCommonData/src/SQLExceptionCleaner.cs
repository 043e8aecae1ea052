/*
 * Detects database errors caused by over-long text and repairs pending changes to fit.
 * IsAFixableError searches an exception and its inner exceptions for a known message fragment.
 * Clean validates every added or modified tracked entity and cuts each string that breaks its
 * StringLength limit down to that limit, logging a warning. Any other validation failure is
 * rethrown as an ApplicationException.
 */
using Microsoft.EntityFrameworkCore;
using Serilog;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Precision.Common.Data
{
    public static class SQLExceptionCleaner
    {
        const string TruncateError = "truncated";
        /// <summary>
        /// Message fragments that mark an error Clean can repair; matching is case-insensitive, and
        /// the first match becomes the category.
        /// </summary>
        static string[] FixableErrors = new string[] { TruncateError };
        public static bool IsAFixableError(Exception ex, out string category)
        {
            // Walks down through inner exceptions, so a "truncated" message wrapped in an outer
            // exception is still found; a null ex returns false with an empty category.
            while (ex != null)
            {
                category = FixableErrors.FirstOrDefault(x => ex.Message.Contains(x, StringComparison.OrdinalIgnoreCase));

                if (category != null)
                    return true;

                ex = ex.InnerException;
            }

            category = string.Empty;
            return false;
        }
        public static void Clean(DbContext ctx)
        {
            var entries = ctx.ChangeTracker.Entries().Where(e => e.State == EntityState.Added || e.State == EntityState.Modified);

            List<ValidationResult> results = new List<ValidationResult>();

            foreach (var ety in entries)
            {
                ValidationContext context = new ValidationContext(ety.Entity, null, null);
                Validator.TryValidateObject(ety.Entity, context, results, true);
            }

            foreach (var entry in entries)
            {
                ValidateAndFix(entry);
            }
        }

        /// <summary>
        /// Validator.ValidateObject throws on the first failing attribute only, so after each fix
        /// the entity is validated again until no violation is left; a failure that cannot be fixed
        /// escapes as an ApplicationException.
        /// </summary>
        private static void ValidateAndFix(Microsoft.EntityFrameworkCore.ChangeTracking.EntityEntry entry)
        {
            try
            {
                ValidationContext context = new ValidationContext(entry.Entity, null, null);
                Validator.ValidateObject(entry.Entity, context, true);
            }
            catch (ValidationException ex)
            {
                FixIt(ex, entry);
                ValidateAndFix(entry);
            }
        }

        public static void FixIt(ValidationException ex, Microsoft.EntityFrameworkCore.ChangeTracking.EntityEntry entry)
        {
            if (ex.ValidationAttribute is StringLengthAttribute)
            {
                TruncateIt(ex, entry);
                return;
            }

            throw new ApplicationException(ex.Message + Environment.NewLine + ex.Value?.ToString(), ex);
        }

        private static void TruncateIt(ValidationException ex, Microsoft.EntityFrameworkCore.ChangeTracking.EntityEntry entry)
        {
            if (entry == null)
                throw new NullReferenceException(nameof(entry));

            var propertyName = ex.ValidationResult.MemberNames.First();
            var max = ((StringLengthAttribute)ex.ValidationAttribute).MaximumLength;

            // Keeps the first max characters; for example, a 12-character value with max 10 keeps
            // characters 0 to 9.
            entry.Property(propertyName).CurrentValue = ex.Value.ToString().Substring(0, max);

            Log.Warning("Truncating {p} to {m} Original value:{v}", propertyName, max, ex.Value);
        }
    }
}
