/*
 * Declares a view interface that receives IMessage instances to handle.
 */
using UnityEngine;
using Core.Interface;

public interface IView
{
    void OnMessage(IMessage message);
}
