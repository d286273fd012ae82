using System;

namespace BluetoothAdvertisingSoftwareCommonLibrary
{
    // The OBEX result of a push that did not succeed, as BluetoothLibrary.SendFile maps it.

    public class BadRequestException : Exception
    {
    }

    public class ConflictException : Exception
    {
    }

    public class ForbiddenException : Exception
    {
    }

    public class NotAcceptableException : Exception
    {
    }

    public class NotFoundException : Exception
    {
    }

    public class NotImplementedException : Exception
    {
    }

    public class RequestTimeoutException : Exception
    {
    }

    public class ServiceUnavailableException : Exception
    {
    }

    public class UnauthorizedException : Exception
    {
    }
}
