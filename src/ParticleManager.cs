using System.Collections;
using UnityEngine;

/// <summary>
/// Plays the explosion of a removed piece on an object from the ObjectPoolManager, and gives the
/// object back when the explosion is over.
/// </summary>
public class ParticleManager : MonoBehaviour
{
    [SerializeField] private GameObject pieceExplosionPrefab;
    [SerializeField] private float explosionTime = 1f;
    public void PlayPieceExplosion(int x, int y, Color color)
    {
        GameObject explosion = ObjectPoolManager.Instance.Get(pieceExplosionPrefab, new Vector3(x, y, 0));
        ParticleSystem particles = explosion.GetComponent<ParticleSystem>();
        particles.startColor = color;
        particles.Play();
        StartCoroutine(ReturnExplosion(explosion));
    }
    IEnumerator ReturnExplosion(GameObject explosion)
    {
        yield return new WaitForSeconds(explosionTime);
        ObjectPoolManager.Instance.Return(pieceExplosionPrefab, explosion);
    }
}
