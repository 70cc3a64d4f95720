/*
 * Forwards each collision this object enters to the assigned CollisionHandler, along with this
 * GameObject.
 */
using UnityEngine;

namespace DigitalRuby.PyroParticles
{
    public class FireCollisionForwardScript : MonoBehaviour
    {
		public ICollisionHandler CollisionHandler;
		
        public void OnCollisionEnter(Collision col)
        {
            CollisionHandler.HandleCollision(gameObject, col);
        }
    }
}
