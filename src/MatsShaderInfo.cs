/*
 * Serializable pairing of a material name with a shader name that defaults to Diffuse.
 */
using System;

[Serializable]
public class MatsShaderInfo {
    public string strMatName;
    public string strShaderName = "Diffuse";

    public MatsShaderInfo() {
    }
}
