/*
 * Holds the version string as a constant, which the compiler copies into each referencing
 * assembly.
 */
using SolmeTix;
using System;
using SolmeTix.Cookies.Core;

namespace SolmeTix.Cookies.Android
{
    public static class ProjectMetadata
    {
        public const string Version = "2.0.3";
    }
}
