/*
 * Switches every particle system found in the scene to hierarchy scaling, so each effect follows
 * its parents' scale.
 */
using DG.Tweening;
using VallezaFramework;
using Microsoft.MixedReality.Toolkit.UI;
using Microsoft.MixedReality.Toolkit.Utilities;
using UnityEngine;

public class ParticleSystemSceneComponent : SceneComponent
{
    public override void StartComponent()
    {
      
    }
    public override void EndComponent()
    {
      
    }
    

    public void SetZoomFollowParent()
    { 
        foreach (var particle in DataFrameComponent.Hierarchy_GetAllObjectsInScene<ParticleSystem>())
        {
            // Hierarchy mode applies the whole parent chain's scale.
            particle.scalingMode = ParticleSystemScalingMode.Hierarchy; 
        }
    }
}
