// Stand-in for the commercial IrisSkin skin engine, which paints every window of its owner: it
// keeps the skins and the current one and paints nothing. It checks no serial number.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Sunisoft.IrisSkin
{
    public class SkinEngine : Component
    {
        SkinCollectionItem currentSkin = null;

        public SkinEngine(Form owner)
        {
        }

        public List<SkinCollectionItem> AddtionalBuiltInSkins { get; } = new List<SkinCollectionItem>();
        public string SerialNumber { get; set; }
        public string SkinFile { get; set; }
        public string SkinPassword { get; set; }
        public Stream SkinStreamMain { get; set; }
        public bool Active { get; set; }

        public void ApplyAdditionalBuiltInSkins(int index)
        {
            currentSkin = AddtionalBuiltInSkins[index];
        }
    }

    public class SkinCollectionItem
    {
        public string SkinPassword { get; set; }
        public MemoryStream SkinSteam { get; set; }
    }
}
