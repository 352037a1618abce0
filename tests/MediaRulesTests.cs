/*
 * Checks rules of the video media model and a few utilities without any server: bundle validity
 * and aggregation, title sort keys, rating parsing, MD5 over a stream and a bounded substring.
 * Bundle builds a common starting point of one medium, one series and two programs linked to that
 * series. Each test then breaks or repairs that starting point.
 */
using System;
using System.IO;
using System.Text;
using Alvotor.Utilities.Cryptography;
using Alvotor.Utilities.Extensions;
using EltaTo.Media.Generic;
using EltaTo.Media.Video;
using Xunit;

namespace Backend.Tests
{
    public class MediaRulesTests
    {
        private static VMediumBundle Bundle()
        {
            // The medium's own program list starts empty, so the bundle's programs are not yet
            // listed on it.
            VMediumBundle bundle = new VMediumBundle() { Medium = new VMedium("M", "M") { Guid = Guid.NewGuid() } };
            VSeries series = new VSeries("S", "S") { Guid = Guid.NewGuid() };
            bundle.Series.Add(series);
            bundle.Programs.Add(new VProgram() { Guid = Guid.NewGuid(), Series = series.Guid });
            bundle.Programs.Add(new VProgram() { Guid = Guid.NewGuid(), Series = series.Guid });
            return bundle;
        }

        [Fact]
        public void GenerateAggregateListsExactlyTheProgramsInOrderAndMakesTheBundleValid()
        {
            VMediumBundle bundle = Bundle();
            // An unknown program GUID on the medium makes the bundle invalid. GenerateAggregate
            // replaces the list with exactly the two program GUIDs in order, dropping the stray
            // one.
            bundle.Medium.Programs.Add(Guid.NewGuid());
            Assert.False(bundle.IsValid());

            bundle.GenerateAggregate();
            Assert.Equal(new[] { bundle.Programs[0].Guid, bundle.Programs[1].Guid }, bundle.Medium.Programs);
            Assert.True(bundle.IsValid());
        }

        [Fact]
        public void IsValidNeedsAMediumAProgramAndEverySeries()
        {
            VMediumBundle noSeries = Bundle();
            // One program pointing at a series missing from the bundle is enough to make it
            // invalid.
            noSeries.Programs[1].Series = Guid.NewGuid();
            Assert.False(noSeries.IsValid());

            VMediumBundle noMedium = Bundle();
            noMedium.Medium = null;
            Assert.False(noMedium.IsValid());

            VMediumBundle noProgram = Bundle();
            noProgram.Programs.Clear();
            Assert.False(noProgram.IsValid());
        }

        /// <summary>
        /// A leading 'The', 'A' or 'An' is dropped whatever its case, outer spaces are trimmed and
        /// the rest is upper-cased. 'Theory' keeps all its letters, and null gives an empty string.
        /// </summary>
        [Theory]
        [InlineData("  The Matrix ", "MATRIX")]
        [InlineData("a Beautiful Mind", "BEAUTIFUL MIND")]
        [InlineData("An Education", "EDUCATION")]
        [InlineData("Theory", "THEORY")]
        [InlineData(null, "")]
        public void TitlesSortWithoutTheirLeadingArticle(string title, string expected)
        {
            Assert.Equal(expected, TitlingTool.StrU_ForSortingPurposes(title));
        }

        /// <summary>
        /// Case is ignored ('pg-13' gives PG13). Unrecognised text such as '12', an empty string or
        /// null gives Unrated.
        /// </summary>
        [Theory]
        [InlineData("pg-13", AudienceRating.PG13)]
        [InlineData("NC-17", AudienceRating.NC17)]
        [InlineData("G", AudienceRating.G)]
        [InlineData("12", AudienceRating.Unrated)]
        [InlineData("", AudienceRating.Unrated)]
        [InlineData(null, AudienceRating.Unrated)]
        public void CertificationsParseIgnoringCase(string certification, AudienceRating expected)
        {
            Assert.Equal(expected, AudienceRatingHelper.Parse(certification));
        }

        [Fact]
        public void HashMD5SumsFromThePositionToTheEnd()
        {
            // Position 2 skips the leading 'xx', so the expected digest covers only 'abc'.
            MemoryStream stream = new MemoryStream(Encoding.ASCII.GetBytes("xxabc"));
            stream.Position = 2;
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", HashMD5.Sum(stream));
        }

        [Fact]
        public void SafeSubstringPastTheEndIsEmpty()
        {
            // Returns an empty string instead of throwing when the start is at or past the end.
            Assert.Equal("c", "abc".SafeSubstring(2));
            Assert.Equal("", "abc".SafeSubstring(3));
            Assert.Equal("", "abc".SafeSubstring(10));
        }
    }
}
