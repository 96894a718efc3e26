using UnityEngine;

/// <summary>Models for the 3D battle.</summary>
public partial class UtilTools
{
    /// <summary>Makes a model at a place and size and hands it to onCreated.</summary>
    public static player.Model CreateModel(string idModel, Vector3 position, float fScale, player.ModelDelegate.onModelEvent onCreated)
    {
        player.Model model = new player.Model(idModel);
        model.createModel();
        model.setScale(fScale);
        model.ModelRootObj.transform.position = position;
        if (onCreated != null)
            onCreated(model);
        return model;
    }
}
