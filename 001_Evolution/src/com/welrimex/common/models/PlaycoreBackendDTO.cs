/*
 * Serializable backend response envelope: a status string, a payload of type T, and a list of
 * errors, each with a message and code.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.welrimex.common.models
{
    [System.Serializable]
    public struct ErrorDto
    {
        public string message;
        public string code;
    }

    [System.Serializable]
    public class ResponseDto<T>
    {
        public string status;
        public T data;
        public List<ErrorDto> errorDto;
    }
}
