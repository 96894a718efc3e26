/*
 * Base class for the battle subsystems; each keeps the manager that created it.
 */
using DG.Tweening;
using UnityEngine;

public class BaseSystem
{

    public Battle2DManager manager;


    public BaseSystem(Battle2DManager manager)
    {
        this.manager = manager;

    }



}
