/*
 * Integer-backed enums for playlist rule kinds, star ratings, playlist item kinds and volume
 * levels, where each member's explicit number fixes its value.
 */
using System;

namespace VelveRen.Classes
{
    public enum RMPlaylistRuleType : Int32
    {
        rmRTMulti = 0,
        rmRTArtist = 1,
        rmRTAlbum = 2,
        rmRTGenre = 3,
        rmRTRating = 4,
        rmRTDuration = 5,
        rmRTTag = 6
    }

    public enum RMRatingStars : Int32
    {
        urNotRated = 0,
        ur1Star = 1,
        ur2Stars = 2,
        ur3Stars = 3,
        ur4Stars = 4,
        ur5Stars = 5
    }

    public enum RMPlaylistItemType : Int32
    {
        rmPTRule = 0,
        rmPTFile = 1,
        rmPTGroup = 2,
        /// <summary>
        /// Parsed marker lines get these two types; grouping turns a matched start into a group
        /// item and drops its end marker.
        /// </summary>
        rmPTxGroupStart = 3,
        rmPTxGroupEnd = 4
    }

    public enum RMVolumeTweak : Int32
    {
        vtSilent = 0,
        vtQuieter = 1,
        vtQuiet = 2,
        vtNormal = 3,
        vtLoud = 4,
        vtLouder = 5,
        vtMax = 6
    }
}
