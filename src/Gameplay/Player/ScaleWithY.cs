/*
 * Each frame, sets a uniform scale by mapping the object's world height linearly onto a size
 * range.
 */
using UnityEngine;
 
namespace Gameplay.Player {
    public class ScaleWithY : MonoBehaviour {
        [SerializeField] private float _minSize;
        [SerializeField] private float _maxSize;
        [SerializeField] private float _minSizeY;
        [SerializeField] private float _maxSizeY;

        private void Update()
        {
            // Heights outside the band clamp to its ends; e.g. band 0–10, sizes 1–3, y=5 gives 2.
            float size = _minSize + Mathf.Clamp((transform.position.y - _minSizeY) / (_maxSizeY - _minSizeY), 0, 1) * (_maxSize - _minSize);

            transform.localScale = new Vector3(size, size, size);
        }
    }
}
