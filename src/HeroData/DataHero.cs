/*
 * Stores a hero's attribute values by type; GetAttr answers 0 for any attribute not stored instead
 * of failing.
 */
using System.Collections.Generic;

namespace HeroData
{
    /// <summary>A hero's attribute values by HeroAttrType.</summary>
    public class DataHero
    {
        private Dictionary<HeroAttrType, float> _attrs = new Dictionary<HeroAttrType, float>();

        public float GetAttr(HeroAttrType eAttr)
        {
            float value;
            return _attrs.TryGetValue(eAttr, out value) ? value : 0f;
        }
    }
}
