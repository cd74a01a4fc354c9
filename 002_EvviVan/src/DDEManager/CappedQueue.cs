/*
 * Keeps at most a fixed number of items in first-in, first-out order, dropping the oldest to make
 * room. It wraps a Queue<T> and separately remembers the most recently added item, so PeekTail can
 * return it without walking the queue.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace DDEManager
{
sealed class CappedQueue<T> : IEnumerable<T>
{
   /// <summary>
   /// Last enqueued element, stored as object so null can mark an emptied queue.
   /// </summary>
   private object              fTail;
   private Queue<T>            fQueue  = new Queue<T>();


   public CappedQueue(int maximumCapacity)
   {
      if(maximumCapacity < 1)
         throw new ArgumentOutOfRangeException("maximumCapacity", maximumCapacity, "Maximum capacity cannot be less than 1");

      MaxCapacity = maximumCapacity;
   }

   public int MaxCapacity
   { get; private set; }

   public int Count
   {
      get { return fQueue.Count; }
   }

   public void Enqueue(T element)
   {
      // Evicts from the front until there is room: with capacity 3 and items A, B, C, enqueuing D
      // drops A.
      while(fQueue.Count >= MaxCapacity)
         fQueue.Dequeue();

      fQueue.Enqueue(element);
      fTail = element;
   }

   public T Dequeue()
   {
      if(fQueue.Count == 1)
         fTail = null;

      return fQueue.Dequeue();
   }

   public T Peek()
   {
      return fQueue.Peek();
   }

   public T PeekTail()
   {
      if(fQueue.Count == 0)
         throw new InvalidOperationException("Queue empty.");

      return (T)fTail;
   }

   public bool Contains(T element)
   {
      return fQueue.Contains(element);
   }

   public T[] ToArray()
   {
      return fQueue.ToArray();
   }

   public void Clear()
   {
      fQueue.Clear();
      fTail = null;
   }


   #region IEnumerable<T> Members

   public IEnumerator<T> GetEnumerator()
   {
     return fQueue.GetEnumerator();
   }

   #endregion


   #region IEnumerable Members

   IEnumerator IEnumerable.GetEnumerator()
   {
      return this.GetEnumerator();
   }

   #endregion
}
}
