/*
 * Contract exposing a Version and an action that creates a deployment.
 */
using System;

namespace Valtevel
{
    public interface IInstaller
    {
        Version Version { get; }
        void CreateDeployment();
    }
}
