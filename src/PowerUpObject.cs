/*
 * Pairs a pooled mesh with a power-up type; Release recycles the mesh and nulls it, so later calls
 * do nothing.
 */
using UnityEngine;

public class PowerUpObject 
{
    public AVManagedGameObject mesh;
    public PowerUpType type;
    
    public PowerUpObject(AVManagedGameObject _mesh, PowerUpType _type) 
    {
        mesh = _mesh;
        type = _type;
    }

    public void Release()
    {
        if (mesh != null)
        {
            PoolingManager.Recycle(mesh);
            mesh = null;
        }
    }
}
