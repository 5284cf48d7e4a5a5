/*
 * Shape of the remote version list: a list of versions, each with a number, download link, file
 * names and modification date.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace vBHXHUpd
{
   public class UpdateApp
    {
        public List<VersionApp> item;
    }

    public class VersionApp
    {
        public string number;
        public string linkUrl;
        public List<string> fileName;
        public string dateModified;
    }
}
