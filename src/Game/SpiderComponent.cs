/*
 * While alive, moves each frame toward the fly given by SetFly, and dies when pressed. A press
 * plays the "Disappear" trigger, shows the dead sprite, turns off its raycast target and collider,
 * then raises OnKillSpider; DestroySpiderAfterDisappear removes the object one second later.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;

namespace Game
{
    public class SpiderComponent : MonoBehaviour, IPointerDownHandler
    {
        /// <summary>
        /// Empty default handler lets OnKillSpider() be invoked without a null check.
        /// </summary>
        public event Action OnKillSpider = delegate {};

        public Sprite DeadSpider;
        FlyComponent fly;
        Animator animator;
        bool isAlive = true;

        void Start ()
        {
            animator = GetComponent<Animator>();
        }

        void Update ()
        {
            if(isAlive) {
                MoveToFly();
            }
        }

        void KillSpider()
        {
            animator.SetTrigger("Disappear");
            // Cleared here so Update stops moving the spider after death.
            isAlive = false;
            UpdateComponents();
            OnKillSpider();
        }

        void UpdateComponents()
        {
            Image imageComponent = GetComponent<Image>();
            imageComponent.sprite = DeadSpider;
            imageComponent.raycastTarget = false;
            CircleCollider2D colliderComponent = GetComponent<CircleCollider2D>();
            colliderComponent.enabled = false;
        }

        public void DestroySpiderAfterDisappear()
        {
            StartCoroutine(DestroySpiderObject());
        }

        IEnumerator DestroySpiderObject()
        {
            yield return new WaitForSeconds(1);
            Destroy(gameObject);
        }

        public void SetFly(FlyComponent flyComponent)
        {
            fly = flyComponent;
        }

        void MoveToFly()
        {
            // No target yet, or already on it: skip.
            if(fly == null || transform.position == fly.transform.position) {
                return;
            }
            // Quarter of the screen resolution height per second, truncated by integer division;
            // e.g. 1080 gives 270 units per second.
            int movementSpeed = Screen.currentResolution.height / 4;
            transform.position = Vector2.MoveTowards(transform.position, fly.transform.position, movementSpeed * Time.deltaTime);
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            KillSpider();
        }
    }
}
