/*
 * Contract for entities that carry a settable integer Id.
 */
namespace WhatWord.Library
{
    public interface IEntity
    {
        int Id { get; set; }
    }
}
