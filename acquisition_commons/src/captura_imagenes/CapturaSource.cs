/*
 * Declares an event-based capture contract. Acquire takes a loosely typed parameter map, and
 * outcomes come through SuccessEvent, carrying a T, or FailEvent, carrying an untyped object.
 */
using System;
using System.Collections.Generic;

namespace captura_imagenes
{
    public delegate void SuccessDelegate<T>(T captura);
    public delegate void FailDelegate(object result);

    public interface CapturaSource<T>
    {
        event SuccessDelegate<T> SuccessEvent;
        event FailDelegate FailEvent;

        bool IsAvailable();

        void Acquire(Dictionary<String, Object> parameters);

        void Finalize();
    }
}
