/*
 * Shape of the local version record: a list of entries holding only a version number and
 * modification date.
 */
using System.Collections.Generic;

namespace vBHXHUpd
{
    public class UpdateAppLocal
    {
        public List<VersionAppLocal> item;
    }
    public class VersionAppLocal
    {
        public string number;
        public string dateModified;
    }
}
