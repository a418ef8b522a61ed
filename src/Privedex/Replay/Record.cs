/*
 * Keeps per-frame snapshots of one object's world position and rotation in parallel lists, plus
 * the whosyourdaddy flag when the object has a ThirdPersonController. add appends the current
 * state, replay writes snapshot count back onto the object, remove drops the oldest entries and
 * clear empties them all; calling these together keeps every list the same length.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Privedex.Replay
{
    public class Record
    {
        private Transform t;

        private List<Vector3> position;
        private List<Quaternion> rotation;

        private List<Boolean> whosyourdaddy;

        private float tt;

        private ThirdPersonController car;

        public Record(GameObject t)
        {
            this.t = t.transform;

            this.position = new List<Vector3>();
            this.rotation = new List<Quaternion>();
            this.car = t.GetComponent<ThirdPersonController>();
            if (this.car != null)
            {
                this.whosyourdaddy = new List<bool>();
            }
        }

        public void replay(int count)
        {
            this.t.position = this.position[count];
            this.t.rotation = this.rotation[count];
            if (this.car)
            {
                this.car.whosyourdaddy = whosyourdaddy[count];
            }
        }

        /// <summary>
        /// Removes from the front, so index 0 stays the oldest kept frame; an x larger than the
        /// list length throws.
        /// </summary>
        public void remove(int x)
        {
            for (int i = 0; i < x; i++)
            {
                this.position.RemoveAt(0);
                this.rotation.RemoveAt(0);
                if (this.car)
                {
                    this.whosyourdaddy.RemoveAt(0);
                }
            }
        }

        public void clear()
        {
            this.position.Clear();
            this.rotation.Clear();
            if (this.car)
            {
                this.whosyourdaddy.Clear();
            }
        }

        public void add()
        {
            this.position.Add(this.t.position);
            this.rotation.Add(this.t.rotation);
            if (this.car)
            {
                this.whosyourdaddy.Add(this.car.whosyourdaddy);
            }
        }
    }
}
